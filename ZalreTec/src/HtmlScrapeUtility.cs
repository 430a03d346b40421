using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using HtmlAgilityPack;

namespace ZalreTec
{
    class HtmlScrapeUtility
    {     
        
        #region New, HTML-Agility pack based version of ParseForm

        /// <summary>
        /// Returns one ParsedForm per form element in document order, or an empty list when the
        /// page has none. Only input elements are read, so select and textarea fields never appear
        /// in the result.
        /// </summary>
        public static IList<ParsedForm> ParseForm(string pageData)
        {
            List<ParsedForm> retVal = new List<ParsedForm>();

            //let form elements contain their child nodes
            HtmlNode.ElementsFlags.Remove("form");
          
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(pageData);
            // SelectNodes yields null rather than an empty collection when nothing matches, hence
            // the check below.
            HtmlNodeCollection nodeCollection = htmlDoc.DocumentNode.SelectNodes("//form");
            if (nodeCollection == null) return retVal;

            foreach (HtmlNode node in nodeCollection)
            {
                ParsedForm formObj = new ParsedForm();

                //grab the method
                string method = node.Attributes.Contains("method") ? node.Attributes["method"].Value.ToLower() : "";
                // Any method other than post, including a missing attribute, is treated as GET.
                formObj.Method = (method == "post" ? "POST" : "GET");

                //grab the destination target
                string servletTarget = node.Attributes.Contains("action") ? node.Attributes["action"].Value : "";
                formObj.Action = servletTarget;

                //find post parameters. 
                HtmlNodeCollection inputs = node.SelectNodes(".//input");
                if (inputs != null)
                {
                    foreach (HtmlNode htmlInput in inputs)
                    {
                        // Inputs without a name attribute, or with an empty one, are skipped.
                        if (!htmlInput.Attributes.Contains("name")) continue;

                        string key = htmlInput.Attributes["name"].Value;                        
                        string val = htmlInput.Attributes.Contains("value")? htmlInput.Attributes["value"].Value : "";
                        //skip inputs with empty names
                        if (String.IsNullOrEmpty(key))
                        {
                           continue;
                        }
                        // Two inputs sharing a name, such as radio buttons, keep the last value.
                        formObj.SetParamValue(key, val);

                    }
                }

                retVal.Add(formObj);
            }

            return retVal;
        }

        #endregion

        #region Original, regex powered version of ParseForm
        /// <summary>
        /// Regex-based parse that only sees attributes written with double quotes and no whitespace
        /// inside the value.
        /// </summary>
        public static IList<ParsedForm> ParseFormOld(string pageData)
        {

	RegexOptions opts = RegexOptions.Singleline | RegexOptions.IgnoreCase;

	//remove any javascript. Even if inside a form, no legit reason why we should look there for form input instructions
			
	string jsRegex = @"<\s*script.*?<\s*/script[^>]*>";
	// Scripts are stripped first so markup inside script text is not taken as form fields.
	pageData = Regex.Replace(pageData, jsRegex, "", opts);

	String parameterRhsRegex = @"\s*=\s*""(?<rhs>[^""\s]*)""";
			
	//<form ... <input ...> ... </form>

	Regex formOpenRegex= new Regex(@"<\s*form",opts);
	Regex formCloseRegex= new Regex(@"<\s*/form",opts);
	Regex actionRegex= new Regex("action" + parameterRhsRegex,opts);
	Regex methodRegex= new Regex("method" + parameterRhsRegex,opts);

	Regex inputOpenRegex= new Regex(@"<\s*input",opts);
	Regex inputCloseRegex= new Regex(">",opts);
	Regex nameRegex = new Regex("name" + parameterRhsRegex,opts);
	Regex valueRegex = new Regex("value" + parameterRhsRegex,opts);
			
	List<ParsedForm> retVal = new List<ParsedForm>();

	int formIt=0, formCloseIndex = 0;
	int inputIt=0;
	int inputCloseIndex=0;

	Match m;
    
	// Each pass resumes scanning just after the previous form opening tag.
	while ( (m = formOpenRegex.Match(pageData, formIt ) ) != null && m.Success)
	{
		ParsedForm formObj = new ParsedForm();

		formIt = m.Index + m.Length;
		//find the closing form now because we'll need it
		m = formCloseRegex.Match(pageData, formIt );
		// If no closing tag follows, the failed match has Index 0, so the inner loop finds no
		// inputs for this form.
		formCloseIndex = m.Index;
		// Action and method are read only from the form's own opening tag.
		int formTagEnd = inputCloseRegex.Match(pageData, formIt ).Index;
		//grab action
		m = actionRegex.Match(pageData, formIt );
		if (m.Success && m.Index < formTagEnd)
		{
			formObj.Action = m.Groups["rhs"].ToString();
		}

		//grab method
		m = methodRegex.Match(pageData, formIt );
		if (m.Success && m.Index < formTagEnd && m.Groups["rhs"].ToString().ToLower().Trim() == "post")
			formObj.Method = "POST";
		else
			formObj.Method = "GET";

		inputIt = formIt;
		// Inputs are counted only while they start before the form's closing tag.
		while( (m = inputOpenRegex.Match(pageData, inputIt) ) != null && m.Success && m.Index < formCloseIndex ) //while <input.. and before some </form>
		{
			// get some input!
			inputIt = m.Index + m.Length;
			// The first closing angle bracket after the input opening ends this tag; name and
			// value must both appear before it, so inputs without a value are dropped.
			inputCloseIndex = inputCloseRegex.Match(pageData, inputIt ).Index;

			Match nameMatch = nameRegex.Match(pageData,inputIt);
			Match valueMatch= valueRegex.Match(pageData,inputIt);
			//Make sure we have a value field for a name that exists and the < > are correct
			if (	nameMatch.Success && valueMatch.Success 
				&& nameMatch.Index < inputCloseIndex && valueMatch.Index < inputCloseIndex)
			{
				string key = nameMatch.Groups[nameMatch.Groups.Count-1].ToString();
				string val = valueMatch.Groups[valueMatch.Groups.Count-1].ToString();
				// Values are decoded before encoding so text already percent-encoded in the page
				// is not encoded twice.
				key = HTTPClient.UrlDecode(key); //decode so that it is not encoded twice
				val = HTTPClient.UrlDecode(val);
    				formObj.SetParamValue(HTTPClient.UrlDataEncode(key), HTTPClient.UrlDataEncode(val));
			}
		}

		retVal.Add(formObj);
	}

	return retVal;

        }
        #endregion 

    }


    /// <summary>
    /// Holds one form's target, method and field names and values (PostRequest encodes them), keyed uniquely by name.
    /// </summary>
    public class ParsedForm
    {
        public string Action { get { return _action; } set { _action = value; } }
        public string Method { get { return _method; } set { _method = value; } }
        public NameValueCollection PostData
        {
            get
            {
                // Returns a fresh copy on each read, so changes to it never reach the form.
                NameValueCollection retVal = null;
                if (ElementNames != null)
                {
                    retVal = new NameValueCollection();

                    foreach (string key in ElementNames)
                    {
                        retVal.Add(key, GetParamValue(key));
                    }
                }
                
                return retVal;
           }
        }

        private Dictionary<string, string> _elements = new Dictionary<string, string>();
        private string _action = "";
        /// <summary>
        /// Lowercase default, unlike the upper-case values the parsers set, when no method is
        /// assigned.
        /// </summary>
        private string _method = "post";

        public void Add(string key, string value) { _elements.Add(key, value); }

        public IEnumerable<string> ElementNames { get { return _elements.Keys; } }

        /// <summary>
        /// Missing names give an empty string, indistinguishable from a field whose value is empty;
        /// the overload below tells them apart.
        /// </summary>
        public string GetParamValue(string key)
        {
            if (_elements.ContainsKey(key))
            {
                return _elements[key];
            }
            else return "";
        }

        public bool GetParamValue(string paramName, out string val)
        {
            if (_elements.ContainsKey(paramName))
            {
                val = _elements[paramName];
                return true;
            }
            else
            {
                val="";
                return false;
            }
        }

        public void SetParamValue(string name, string value)
        {
            // Overwrites or inserts, unlike Add, which rejects an existing name.
            _elements[name] = value;
        }


    }
}
