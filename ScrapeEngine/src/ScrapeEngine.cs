using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using System.Net;


namespace ScrapeEngine
{
    /// <summary>
    /// Holds the imported scrape definitions keyed by product name and runs them against input
    /// text. Importing a definition with a name already present replaces the earlier product.
    /// </summary>
    public class ScrapeEngine
    {
        // string - the name of the Product/Scrape to extract
        private Dictionary<string, Product> productScrapeMethods;

        public ScrapeEngine()
        {
            this.productScrapeMethods = new Dictionary<string, Product>();
        }

        /// <summary>
        /// Parses an XML document containing a collection of scrape definitions
        /// and imports them into the Scraper.
        /// </summary>
        /// <param name="xmlDoc">a XML document containing scrape definitions</param>
        /// <returns>true, if the import was successful; otherwise, false</returns>
        public bool ImportScrapes(string xmlDoc) 
        {
            XmlDocument document = new XmlDocument();
            // No resolver is set, so external entities and DTDs referenced by the definition XML
            // are not fetched while loading.
            document.XmlResolver = null;

            // load the XML document
            try 
            {
                document.LoadXml(xmlDoc);
            }
            catch 
            {
                return false;
            }

            // Any exception raised while walking the definitions, such as a duplicate output name
            // within one product, turns into a false result instead of escaping.
            try 
            {
                // scrape definitions root element
                XmlNode scrapesNode = document.SelectSingleNode("//scrapeDefinitions");
                if (scrapesNode != null) 
                {
                    // for each scrape
                    foreach (XmlNode scrapeNode in scrapesNode.ChildNodes) 
                    {
                        // Import stops at the first invalid scrape and returns false, but products
                        // imported before it stay registered.
                        if (!this.ImportScrape(scrapeNode)) 
                        {
                            return false;
                        }
                    }
                }
                else 
                {
                    // scrape element not found
                    return false;
                }
            }
            catch 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a product by its name if it exists (was successfully registered by
        /// using the ImportScrapes(string) method) and attempts to extract all of its
        /// output/attributes from the given input.
        /// </summary>
        /// <param name="productName">the name of the product to retrieve</param>
        /// <param name="inputValue">a data source from which this product will be extracted</param>
        /// <param name="productOutput">the scraped product output</param>
        /// <returns>true, if the product could be scraped; otherwise, false</returns>
        public bool GetProduct(string productName, string inputValue, out IDictionary<string, object> productOutput)
        {
            productOutput = null;
            
            if (this.productScrapeMethods.ContainsKey(productName))
            {
                Product product = productScrapeMethods[productName];

                // scrape a product by trying each scrape method
                // for it until one succeeds (returns valid output)
                foreach (var method in product.Methods)
                {
                    // A method returns a dictionary that also holds its input value and any
                    // intermediate fields, not only the product outputs.
                    IDictionary<string, object> output = method.Execute(inputValue);

                    // Methods are tried in definition order, so an earlier method whose output
                    // passes validation wins even if a later one would yield more.
                    if (product.Validate(output))
                    {
                        productOutput = output;
                        return true;
                    }
                }
            }

            // product not found/registered or scraping the specific
            // input resource did not succeed for any of its methods
            return false;
        }

        /// <summary>
        /// Attempts to scrape a single outcome of a product and writes the result to
        /// the value parameter. T represents the expected scrape outcome type. If the
        /// cast of the outcome fails, a InvalidCastException will be thrown.
        /// </summary>
        /// <typeparam name="T">the expected type of the outcome to scrape</typeparam>
        /// <param name="productName">the name of the product containing the outcome</param>
        /// <param name="outputName">the name of the outcome to scrape</param>
        /// <param name="input">the input to scrape from</param>
        /// <param name="value">the scraped outcome</param>
        /// <returns>true, if the outcome could be scraped; otherwise false</returns>
        public bool GetProduct<T>(string productName, string outputName, string input, out T value)
        {
            value = default(T);

            if (productScrapeMethods.ContainsKey(productName))
            {
                Product product = productScrapeMethods[productName];

                // scrape the product/outcome by trying each
                // method for it until one succeeds (returns valid output)
                foreach (var method in product.Methods)
                {
                    IDictionary<string, object> output = method.Execute(input);

                    // Only the named output is checked here. Other required outputs may be
                    // missing, and an output name never declared for the product passes validation
                    // unchecked.
                    if (product.Validate(output, outputName))
                    {
                        // casting will throw an InvalidCastException if T
                        // does not match the actual type of the scraped outcome
                        value = (T)output[outputName];

                        return true;
                    }
                }
            }

            // product outcome not found/registered or
            // the specified input did not contain it
            return false;
        }

        /// <summary>
        /// Imports a (XML) scrape definition into the parser.
        /// </summary>
        /// <param name="scrapeRoot">the scrape element to import</param>
        /// <returns>true, if the scrape definition was imported; otherwise, false</returns>
        private bool ImportScrape(XmlNode scrapeRoot) 
        {
            string productName;
            // The checks short-circuit, so productName is only read from the attribute once the
            // node is known to be a scrape element.
            if (scrapeRoot.NodeType != XmlNodeType.Element // type of node must be element (of type "scrape")
                    || scrapeRoot.Name != "scrape" // name of node must be "scrape"
                    || !this.GetAttributeValue(scrapeRoot, "name", out productName)) // name must be defined (it's the name of the resulting product)
	        {
                // invalid scrape element
                return false;
	        }

            Product product = new Product();
            if (scrapeRoot.HasChildNodes) 
            {
                // Comments, whitespace text and any other non-element child make the whole scrape
                // invalid, so definitions cannot carry XML comments inside a scrape.
                foreach (XmlNode productData in scrapeRoot.ChildNodes) 
                {
                    if (productData.NodeType == XmlNodeType.Element) 
                    {
                        // product element - either output or method
                        switch (productData.Name) 
                        {
                            case "output":
                                if (!this.ImportOutput(product, productData)) 
                                {
                                    return false;
                                }
                                break;

                            case "method":
                                if (!this.ImportMethod(product, productData)) 
                                {
                                    return false;
                                }
                                break;

                            // invalid product element
                            default:
                                return false;
                        }
                    }
                    else 
                    {
                        // child element isn't a valid element node
                        return false;
                    }
                }

                // add the product (and its scrape methods) to the dictionary
                this.productScrapeMethods[productName] = product;
                return true;
            }
            else 
            {
                // a product must have methods
                // and cannot be empty
                return false;
            }
        }

        /// <summary>
        /// Builds one alternative method from a method element. Every child must be an element that
        /// imports as a valid step, and the method is added to the product only if all of them
        /// succeed.
        /// </summary>
        private bool ImportMethod(Product parentProduct, XmlNode methodNode) 
        {
            if (!methodNode.HasChildNodes) 
            {
                return false;
            }

            // the name of the input provided to this method
            string inputName;
            if (!this.GetAttributeValue(methodNode, "input", out inputName)) 
            {
                // input must always be defined for a method
                return false;
            }

            ScrapeMethod method = new ScrapeMethod(inputName, parentProduct);
            
            // read scrape method steps
            foreach (XmlNode stepNode in methodNode.ChildNodes) 
            {
                if (stepNode.NodeType == XmlNodeType.Element) 
                {
                    if (!this.ImportScrapeStep(method, stepNode))
                    {
                        return false;
                    }
                }
                else 
                {
                    // child element isn't a valid element node
                    return false;
                }
            }

            // register the fully defined method
            parentProduct.AddMethod(method);
            return true;
        }

        /// <summary>
        /// Fills expressionOperator with children built from the and, or and input elements under
        /// xmlOperator. Children with any other name are skipped rather than rejected.
        /// </summary>
        private bool EvaluateExpression(XmlNode xmlOperator, ExpressionNode expressionOperator)
        {
            if (xmlOperator.Name != "and" && xmlOperator.Name != "or")
            {
                return false;
            }

            // Returns false when the operator has no children at all. An operator whose children
            // are all skipped still succeeds.
            if (xmlOperator.HasChildNodes)
            {
                foreach (XmlNode childNode in xmlOperator.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "and":

                            // ExpressionNode is a struct, but its child list is a reference, so
                            // children added to the copy through the recursive call still show up
                            // in the copy stored in the parent.
                            ExpressionNode subExpression = new ExpressionNode("and");
                            expressionOperator.AddChild(subExpression);

                            if (!EvaluateExpression(childNode, subExpression))
                            {
                                return false;
                            }

                            break;

                        case "or":

                            subExpression = new ExpressionNode("or");
                            expressionOperator.AddChild(subExpression);

                            if (!EvaluateExpression(childNode, subExpression))
                            {
                                return false;
                            }

                            break;

                        case "input":

                            // ignore whitespace
                            string inputName = childNode.InnerText.Trim();

                            // input must have a name
                            if (String.IsNullOrEmpty(inputName))
                            {
                                return false;
                            }

                            subExpression = new ExpressionNode("input", inputName);
                            expressionOperator.AddChild(subExpression);

                            break;
                    }
                }

                return true;
            }

            // an and/or operator must have at least
            // one child node
            return false;
        }

        /// <summary>
        /// Turns one step element into a scrape function. The element name picks the kind of step:
        /// xpath or regex.
        /// </summary>
        private bool ImportScrapeStep(ScrapeMethod method, XmlNode stepNode)
        {
            ScrapeFunction function = null;

            string inputName;
            if (!this.GetAttributeValue(stepNode, "input", out inputName))
            {
                // every step must have an input
                return false;
            }

            // optional attribute for looking into a element's attribute
            // if not set, the result will be the inner text of the element
            string attributeName = "";
            
            List<string> outputNames = new List<string>();
            string searchPattern = String.Empty;
            // Only the last search child is kept when several are given, and the same applies to
            // its pattern.
            XmlNode predicate = null;
            
            if (stepNode.HasChildNodes)
            {
                // read xml definition of this step
                foreach (XmlNode stepChild in stepNode.ChildNodes)
                {
                    switch (stepChild.Name)
                    {
                        case "output":
                            outputNames.Add(stepChild.InnerText.Trim());
                            break;

                        case "search":
                            predicate = stepChild;
                            // The pattern is percent-decoded after trimming, so definitions can
                            // encode characters awkward in XML. For example, %3C becomes <.
                            searchPattern = Uri.UnescapeDataString(stepChild.InnerText.Trim());
                            break;

                        default:
                            return false;
                    }
                }

                // A search whose text is empty or only whitespace counts as missing.
                if (outputNames.Count == 0 || searchPattern == String.Empty)
                {
                    // at least one output and a predicate/function that specifies an action
                    // on the input resource must be provided
                    return false;
                }
            }
            else
            {
                // there are no output nodes and no search predicate/function
                return false;
            }

            // the type of search (xpath for html documents or regular expression)
            switch (stepNode.Name)
            {
                case "xpath":
                    
                    // xpath functions may have a 'type' attribute that further
                    // specifies its expected behavior
                    string htmlScrapeType;
                    // A missing type defaults to scrape. The value is lower-cased, so Match and
                    // match both select existence checking.
                    if (!this.GetAttributeValue(stepNode, "type", out htmlScrapeType))
                    {
                        htmlScrapeType = "scrape";
                    }
                    else
                    {
                        htmlScrapeType = htmlScrapeType.ToLower();
                    }

                    if (outputNames.Count != 1)
                    {
                        // xpath scrape methods can only have one output node, as it
                        // does not make sense to retrieve multiple elements from a
                        // given html document and provide them as a single outcome
                        return false;
                    }

                    // check whether an attribute was specified for this scrape
                    if (predicate != null && predicate.Attributes["attribute"] != null
                            && !String.IsNullOrWhiteSpace(predicate.Attributes["attribute"].Value))
                    {
                        attributeName = predicate.Attributes["attribute"].Value;
                        function = new HAPScrapeFunction(searchPattern, inputName, outputNames[0], attributeName, htmlScrapeType == "match");
                    }
                    else
                    {
                        function = new HAPScrapeFunction(searchPattern, inputName, outputNames[0], htmlScrapeType == "match");
                    }

                    break;

                // Unlike xpath, the regex type is compared case-sensitively, so Match is rejected.
                case "regex":

                    string regexType;
                    if (!this.GetAttributeValue(stepNode, "type", out regexType))
                    {
                        regexType = "scrape";
                    }

                    if (regexType == "scrape")
                    {
                        // this scrape method gathers multiple information from a single targeted
                        // input source (the target resource is searched for a regex once, not multiple times)
                        function = new RegexScrapeFunction(searchPattern, inputName, outputNames);
                    }
                    else if (regexType == "match")
                    {
                        // a regex match is only possible with one output; it cannot extract multiple outcomes
                        // from a single regex pattern
                        if (outputNames.Count == 1)
                        {
                            function = new RegexMatchFunction(searchPattern, inputName, outputNames[0]);    
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    break;

                default:

                    // the search element specifies a type that is not supported
                    return false;
            }

            // function is never null here, because every branch that does not build one returns
            // false.
            if (function != null)
            {
                method.AddStep(function);
            }

            return true;
        }

        /// <summary>
        /// Declares one output for the product. It defaults to a required string and non-plural.
        /// Declaring the same name twice throws, and ImportScrapes catches that.
        /// </summary>
        private bool ImportOutput(Product parentProduct, XmlNode output)
        {
            string outputName;
            if (!this.GetAttributeValue(output, "name", out outputName))
            {
                // the name property of output nodes must be defined
                return false;
            }

            bool required = true;
            bool plural = false;
            Type outputType = string.Empty.GetType();

            string attributeValue;
            if (this.GetAttributeValue(output, "required", out attributeValue))
            {
                // TryParse accepts only true or false, ignoring case and surrounding whitespace.
                // Any other text rejects the whole output.
                if (!Boolean.TryParse(attributeValue, out required))
                {
                    // the 'required' attribute defines a non, boolean value
                    return false;
                }
            }

            if (this.GetAttributeValue(output, "plural", out attributeValue))
            {
                if (!Boolean.TryParse(attributeValue, out plural))
                {
                    // the 'plural' attribute defines a non, boolean value
                    return false;
                }
            }

            if (this.GetAttributeValue(output, "type", out attributeValue))
            {
                // Type names are matched case-sensitively. bool is accepted, but ScrapeMethod only
                // converts scraped text to Int32 or Decimal, so a bool output can only come from a
                // match step.
                switch (attributeValue)
                {
                    case "string":
                        break;

                    case "int":
                        outputType = typeof(Int32);
                        break;

                    case "bool":
                        outputType = typeof(Boolean);
                        break;

                    case "decimal":
                        outputType = typeof(Decimal);
                        break;

                    // unknown product (output) type
                    default:
                        return false;
                }
            }

            parentProduct.AddOutput(outputName, outputType, required, plural);
            return true;
        }

        /// <summary>
        /// Treats an absent attribute and one that is empty or only whitespace the same, returning
        /// false with an empty value. Otherwise it returns the value trimmed.
        /// </summary>
        private bool GetAttributeValue(XmlNode node, string attributeName, out string value) 
        {
            if (node.Attributes[attributeName] != null 
                    && !String.IsNullOrWhiteSpace(node.Attributes[attributeName].Value)) 
            {
                value = node.Attributes[attributeName].Value.Trim();
                return true;
            }

            value = String.Empty;
            return false;
        }

        public static string GetElementText(string htmlContent, string xpath)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            if (htmlDoc != null)
            {
                htmlDoc.LoadHtml(htmlContent);
                HtmlNode node = htmlDoc.DocumentNode.SelectSingleNode(xpath);
                if (node != null)
                {
                    // Entities in the node text are decoded, so &amp; comes back as &. A missing
                    // node yields an empty string, not null.
                    return WebUtility.HtmlDecode(node.InnerText);
                }
            }

            return String.Empty;
        }

        public static string GetAttributeValue(string htmlContent, string xpathToElement, string attributeName)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(htmlContent);
            HtmlNode node = htmlDoc.DocumentNode.SelectSingleNode(xpathToElement);
            if (node != null)
            {
                // A missing attribute yields an empty string, so a value step cannot tell an
                // absent attribute from an empty one. Validation then rejects both for string
                // outputs.
                return node.GetAttributeValue(attributeName, "");
            }

            return String.Empty;
        }

        public static bool ElementExists(string htmlContent, string xpath)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(htmlContent);
            HtmlNode node = htmlDoc.DocumentNode.SelectSingleNode(xpath);
            if (node != null)
            {
                return true;
            }

            return false;
        }

        public static bool AttributeExists(string htmlContent, string xpath, string attributeName)
        {
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(htmlContent);
            HtmlNode node = htmlDoc.DocumentNode.SelectSingleNode(xpath);
            if (node == null)
            {
                return false;
            }
            else
            {
                // Passing null as the default separates an absent attribute from one whose value
                // is empty. An empty value still counts as existing.
                string attributeValue = node.GetAttributeValue(attributeName, null);
                return attributeValue != null;
            }
        }

        public static bool IsMatch(string content, string regex)
        {
            // Matching ignores case. The pattern is taken as given and is not anchored.
            return Regex.IsMatch(content, regex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        /// <summary>
        /// Returns null when the regex finds no match. Otherwise it returns one entry per output
        /// name whose containing group captured non-whitespace text, so an entry can be missing
        /// while the result is still non-null.
        /// </summary>
        public static Dictionary<string, object> GetGroups(string content, Regex regex, IEnumerable<string> valueNames)
        {
            Match match = regex.Match(content);
            if (match.Success)
            {
                Dictionary<string, object> output = new Dictionary<string, object>();
                string[] groups = regex.GetGroupNames();
                foreach (string name in valueNames)
                {
                    foreach (string foundGroupName in groups)
                    {
                        // Group names are matched by substring. For example, output price is
                        // filled from group oldprice if that group comes first and is non-empty.
                        if (foundGroupName.Contains(name)
                                && !String.IsNullOrWhiteSpace(match.Groups[foundGroupName].Value))
                        {
                            output.Add(name, match.Groups[foundGroupName].Value);
                            break;
                        }
                    }
                }

                return output;
            }

            return null;
        }
    }
}
