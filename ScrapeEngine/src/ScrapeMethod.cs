/*
 * Runs a product's scrape methods. A ScrapeMethod holds an ordered list of ScrapeFunction steps
 * and feeds each step a value from a field dictionary keyed by name, which starts with the
 * method's raw input. The steps are regex group extraction, regex match tests and HtmlAgilityPack
 * XPath lookups. Each returns a name-to-value dictionary that Execute merges back into the fields,
 * converting strings to the product's declared Int32 or Decimal output types along the way. A step
 * can read a field written by an earlier step, so step order matters. ExpressionNode builds a tree
 * of and/or nodes over named boolean inputs and evaluates it, reporting missing inputs through a
 * failure flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace ScrapeEngine
{
    /// <summary>
    /// Holds the step list for one way of scraping a product; the product reference supplies the
    /// output definitions used to type-check and convert step results.
    /// </summary>
    class ScrapeMethod
    {
        // the name of the resource this method will extract from
        private string _inputName;

        // the steps on how to extract the product using the specified
        // input resource
        private List<ScrapeFunction> steps;

        // the product this method is resolving
        private readonly Product _product;

        public ScrapeMethod(string inputName, Product product)
        {
            this.steps = new List<ScrapeFunction>();
            _inputName = inputName;
            _product = product;
        }

        /// <summary>
        /// Returns every field gathered, not only product outputs: the raw input under the method's
        /// input name, intermediate values and converted outputs. Required outputs are checked
        /// later by Product.Validate, so a partial dictionary is a normal result here.
        /// </summary>
        public IDictionary<string, object> Execute(string inputValue)
        {
            Dictionary<string, object> field_values = new Dictionary<string, object>();
            field_values.Add(this._inputName, inputValue);

            // step scraping process: complete this product's output by scraping the input resource
            IDictionary<string, object> result = null;
            // Steps run in list order, and a later step that writes a key already present
            // overwrites it.
            foreach (ScrapeFunction step in steps)
            {
                // A step whose input is absent stops the whole run, so later steps are skipped
                // even if their own inputs exist.
                if (field_values.ContainsKey(step.InputName))
                {
                    // Stored values are passed on as text, so a converted Int32 such as 42 reaches
                    // the next step as "42", and a Boolean true reaches it as "True".
                    result = step.Execute(field_values[step.InputName].ToString());

                    if (result != null)
                    {
                        foreach (KeyValuePair<string, object> resultField in result)
                        {
                            // Only names declared as product outputs are type-checked; any other
                            // key is kept unchanged as an intermediate field.
                            if (_product.OutputDefinitions.ContainsKey(resultField.Key))
                            {
                                // check whether the input was scraped with 
                                // the appropriate data type
                                Product.ProductDefinition outputCategory = _product.OutputDefinitions[resultField.Key];
                                // This is an exact type comparison, so a value of any other
                                // numeric type does not count as matching.
                                if (outputCategory.OutputType == resultField.Value.GetType())
                                {
                                    field_values[resultField.Key] = resultField.Value;
                                }
                                else
                                {
                                    // if the data type is not a string (and has not the appropriate
                                    // type already), the scraper does not know how to cast it (unknown type)
                                    if (resultField.Value is String)
                                    {
                                        // Only string results can be converted; a mismatched value
                                        // of any other type is dropped and no field is written.
                                        String scrapeResult = resultField.Value as String;
                                        Object value = null;
                                        
                                        // Switching on the type name covers Int32 and Decimal. For
                                        // a Boolean output a string result matches no case, so
                                        // value stays null and nothing is stored.
                                        switch (outputCategory.OutputType.Name)
                                        {
                                            case "Int32":

                                                int intValue;
                                                // Parsing follows the current culture. For example
                                                // "42" stores 42, while "4 2" or "abc" fails and
                                                // leaves any earlier value for this key in place.
                                                if (Int32.TryParse(scrapeResult, out intValue))
                                                {
                                                    value = intValue;
                                                }

                                                break;

                                            case "Decimal":

                                                decimal decimalValue;
                                                // Decimal parsing also uses the current culture, so
                                                // "12.50" reads as 12.50 where a period is the
                                                // decimal separator.
                                                if (Decimal.TryParse(scrapeResult, out decimalValue))
                                                {
                                                    value = decimalValue;
                                                }

                                                break;
                                        }

                                        // A failed parse leaves value null, which is the signal to
                                        // skip storing rather than write a value of the wrong
                                        // type.
                                        if (value != null)
                                        {
                                            field_values[resultField.Key] = value;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // the scraped value does not represent an actual
                                // output/outcome of the product; so we save it
                                // anyway. this allows for more elaborate scrape methods
                                // that utilize intermediate output to scrape the actual product
                                field_values[resultField.Key] = resultField.Value;
                            }
                        }

                        // The step's own dictionary is emptied once its entries are copied into
                        // field_values.
                        result.Clear();
                    }
                }
                else
                {
                    // the input this step requires isn't available from
                    // the previous steps (or the original input for this method)
                    break;
                }
            }

            // A new dictionary is built on each call, so separate runs of the same method share no
            // fields.
            return field_values;
        }

        public void AddStep(ScrapeFunction function) 
        {
            this.steps.Add(function);
        }
    }

    /// <summary>
    /// Base for one step. It records the names of the fields it reads and writes, and Execute turns
    /// one input string into a dictionary of named results, which subclasses may return as null.
    /// </summary>
    abstract class ScrapeFunction
    {
        protected HashSet<string>   _inputNames;
        protected HashSet<string>   _outputNames;


        /// <summary>
        /// Both name sets are hash sets, so duplicate names collapse into one.
        /// </summary>
        public ScrapeFunction(string inputName, string outputName)
        {
            _inputNames  = new HashSet<string>();
            _inputNames.Add(inputName);
            _outputNames = new HashSet<string>();
            _outputNames.Add(outputName);
        }

        public ScrapeFunction(string inputName, IEnumerable<string> outputNames)
        {
            _inputNames  = new HashSet<string>();
            _outputNames = new HashSet<string>();
            _inputNames.Add(inputName);

            foreach (string outputName in outputNames)
            {
                _outputNames.Add(outputName);
            }
        }

        public ScrapeFunction(IEnumerable<string> inputNames, IEnumerable<string> outputNames)
        {
            _inputNames  = new HashSet<string>();
            _outputNames = new HashSet<string>();

            foreach (string inputName in inputNames)
            {
                _inputNames.Add(inputName);
            }
            foreach (string outputName in outputNames)
            {
                _outputNames.Add(outputName);
            }
        }

        public ScrapeFunction(IEnumerable<string> inputNames, string outputName)
        {
            _inputNames   = new HashSet<string>();
            _outputNames  = new HashSet<string>(); 

            foreach (string inputName in inputNames)
            {
                _inputNames.Add(inputName);
            }
            _outputNames.Add(outputName);
        }

        /// <summary>
        /// Yields the name only when exactly one input is registered. With none or several it
        /// returns an empty string, which ScrapeMethod.Execute then looks up as an ordinary key.
        /// </summary>
        public string InputName 
        { 
            get 
            { 
                if (_inputNames.Count == 1)
                {
                    foreach (string name in _inputNames)
                    {
                        return name;
                    }
                }

                return String.Empty;
            } 
        }

        /// <summary>
        /// Follows the same rule as InputName: the single registered output name, or an empty
        /// string when there are none or several.
        /// </summary>
        public string OutputName 
        { 
            get 
            { 
                if (_outputNames.Count == 1)
                {
                    foreach (string name in _outputNames)
                    {
                        return name;
                    }
                }

                return String.Empty;
            } 
        }

        public IEnumerable<string> InputNames { get { return _inputNames; } }

        public abstract IDictionary<string, object> Execute(string input);
    }

    /// <summary>
    /// Extracts several named fields with one regex match against the input.
    /// </summary>
    class RegexScrapeFunction : ScrapeFunction
    {
        private readonly System.Text.RegularExpressions.Regex _function;


        public RegexScrapeFunction(string function, string inputName, IEnumerable<string> outputNames)
            : base(inputName, outputNames)
        {
            // Singleline lets . match newlines, so a pattern can span lines of a page; IgnoreCase
            // applies to the whole pattern.
            _function = new System.Text.RegularExpressions.Regex(function, System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                                          System.Text.RegularExpressions.RegexOptions.Compiled |
                                                                          System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        public override IDictionary<string, object> Execute(string input)
        {
            // a regex function can capture multiple results
            if (_outputNames != null)
            {
                if (input != null)
                {
                    // GetGroups returns null when the pattern does not match. Otherwise it maps
                    // each output name to the first group, in GetGroupNames order, whose name
                    // contains it and whose text is not blank; for example output price is filled
                    // from a group named price or unitprice. Names with no such group are absent.
                    Dictionary<string, object> scrapeResults = ScrapeEngine.GetGroups(input, _function, _outputNames);
                    return scrapeResults;
                }
            }
            
            return null;
        }
    }

    class RegexMatchFunction : ScrapeFunction 
    {
        /// <summary>
        /// Kept as a pattern string; each Execute passes it to ScrapeEngine.IsMatch, which applies
        /// IgnoreCase but not Singleline.
        /// </summary>
        private String _function;

        public RegexMatchFunction(String function, string inputName, string outputName)
            : base(inputName, outputName)
        {
            _function = function;
        }

        public override IDictionary<string, object> Execute(string input)
        {
            if (!String.IsNullOrWhiteSpace(this.OutputName))
            {
                if (input != null)
                {
                    Dictionary<string, object> output = new Dictionary<string, object>();
                    // The output is a Boolean whether or not the pattern matches, so this step
                    // supplies its field whenever the input is not null.
                    output.Add(this.OutputName, ScrapeEngine.IsMatch(input, _function));
                    return output;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// XPath step over an HTML string. It has four modes, chosen by whether an attribute name is
    /// set and whether only existence is tested.
    /// </summary>
    class HAPScrapeFunction : ScrapeFunction 
    {
        private String _function;
        private String _attributeName = "";
        /// <summary>
        /// Selects an existence test instead of reading text or an attribute value.
        /// </summary>
        private bool _isMatch;


        public HAPScrapeFunction(string function, string inputName, string outputName, bool isMatch)
            : base(inputName, outputName)
        {
            _function = function;
            _isMatch = isMatch;
        }

        public HAPScrapeFunction(string function, string inputName, string outputName, string attributeName, bool isMatch)
            : base(inputName, outputName)
        {
            _function = function;
            _attributeName = attributeName;
            _isMatch = isMatch;
        }

        public override IDictionary<string, object> Execute(string input)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (String.IsNullOrEmpty(_attributeName))
            {
                if (_isMatch)
                {
                    // this element scrape method only checks whether the element
                    // exists, it does not return any data
                    if (ScrapeEngine.ElementExists(input, _function))
                    {
                        // Only true is ever added. When the element is absent the field is left
                        // out rather than set to false, so Product.Validate treats a required
                        // output of this kind as missing.
                        result.Add(this.OutputName, true);
                    }

                    return result;
                }
                else
                {
                    // Text mode always adds a string: the entity-decoded inner text, or an empty
                    // string when the XPath finds nothing. Validate rejects that empty string for
                    // a string output.
                    result.Add(this.OutputName, ScrapeEngine.GetElementText(input, _function));
                    return result;
                }
            }
            else 
            {
                if (_isMatch)
                {
                    // this element scrape method only checks whether the attribute
                    // of the element exists, it does not return any data
                    if (ScrapeEngine.AttributeExists(input, _function, _attributeName))
                    {
                        result.Add(this.OutputName, true);
                    }

                    return result;
                }
                else
                {
                    // Adds the attribute's value, or an empty string when the element or the
                    // attribute is missing.
                    result.Add(this.OutputName, ScrapeEngine.GetAttributeValue(input, _function, _attributeName));
                    return result;
                }
            }
        }

    }

    /// <summary>
    /// Tree node of a boolean expression: and/or nodes combine their children, and input nodes look
    /// up one named flag.
    /// </summary>
    internal struct ExpressionNode
    {
        private string _type;
        private string _inputName;

        public ExpressionNode(string type, string inputName)
        {
            _type = type;
            _inputName = inputName;
            // Children live in a List, which is a reference type, so copies of this struct share
            // one child list and AddChild on a copy is visible through the original.
            _children = new List<ExpressionNode>(3);
        }

        public ExpressionNode(string type)
        {
            _type = type;
            _inputName = "";
            _children = new List<ExpressionNode>(3);
        }

        private List<ExpressionNode> _children;

        public void AddChild(ExpressionNode node)
        {
            _children.Add(node);
        }
        
        public IList<ExpressionNode> Children { get { return _children; } }

        public String Type { get { return _type; } }

        /// <summary>
        /// Evaluates the tree recursively against a name-to-flag map. failure reports a lookup that
        /// could not be answered, such as a missing input or an unknown node type. Example: and(a,
        /// b) with {a: true} returns false with failure true because b is missing; with {a: true,
        /// b: false} it returns false with failure false.
        /// </summary>
        internal bool Result(IDictionary<string, bool> input, out bool failure)
        {
            failure = false;

            // An and node with no children returns true.
            if (_type == "and")
            {
                // the input variable has to have a value for all child nodes
                foreach (ExpressionNode node in _children)
                {
                    if (!node.Result(input, out failure) || failure)
                    {
                        return false;
                    }
                }

                return true;
            }
            else if (_type == "or")
            {
                // only one of the utilized inputs has to have a value (true) assigned to gain true
                foreach (ExpressionNode node in _children)
                {
                    // An or node stops at the first child that is true or that reports failure. In
                    // the failure case it returns true with failure still set, so a true result
                    // alone does not mean any input was true.
                    if (node.Result(input, out failure) || failure)
                    {
                        return true;
                    }
                }

                // When no child was true the result is false, and failure holds whatever the last
                // child reported; an or node with no children gives false without failure.
                return false;
            }
            else if (_type == "input")
            {
                if (input.ContainsKey(_inputName))
                {
                    return input[_inputName];
                }

                failure = true;
                return false;
            }

            // Any other node type counts as a failure.
            failure = true;
            return false;
        }
    }
}
