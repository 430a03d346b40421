using System;
using System.Collections.Generic;


namespace ScrapeEngine
{
    /// <summary>
    /// The outputs a product declares, plus the alternative methods that can produce them.
    /// GetProduct tries the methods in order.
    /// </summary>
    class Product
    {
        private IList<ScrapeMethod> scrapeMethods = new List<ScrapeMethod>();
        private Dictionary<string, ProductDefinition> _outputDefinitions = new Dictionary<string, ProductDefinition>();
        
        // the scrape methods to execute readonly property
        public IList<ScrapeMethod> Methods { get { return this.scrapeMethods; } }

        public Dictionary<string, ProductDefinition> OutputDefinitions { get { return _outputDefinitions; } }

        /// <summary>
        /// With names given, only those declared outputs are checked, whether or not they are
        /// required. Without names, every required output is checked. A null output always fails.
        /// </summary>
        public bool Validate(IDictionary<string, object> output, params string[] requiredOutput) 
        {
            if (output != null)
            {
                if (requiredOutput.Length > 0)
                {
                    // executed if a scrape method must return specific/selected outputs
                    foreach (string productName in requiredOutput)
                    {
                        // A name that was never declared is skipped, so asking only for unknown
                        // names succeeds.
                        if (!_outputDefinitions.ContainsKey(productName))
                        {
                            // no output with the name productName was registered/defined
                            // as a possible output value for this product
                            continue;
                        }
                        else
                        {
                            // return false if a value for a specific outcome
                            // (defined in the xml definition) was not captured
                            ProductDefinition outputCategory = _outputDefinitions[productName];
                            if (!output.ContainsKey(productName))
                            {
                                return false;
                            }
                            else
                            {
                                object value = output[productName];
                                // The type must match exactly. Strings that ScrapeMethod could not
                                // convert stay strings, so a declared int output fails here.
                                if (value == null || value.GetType() != outputCategory.OutputType)
                                {
                                    // there is an output defined for the given product/outcome,
                                    // but the captured value is null or of the wrong type
                                    return false;
                                }

                                // the capturing/scraping of an output fails if a string value
                                // is empty or consists only of whitespace
                                if (outputCategory.OutputType == typeof(String))
                                {
                                    if (String.IsNullOrWhiteSpace((value as String)))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }

                    return true;
                }
                else
                {
                    // executed if a scrape method may return all possible output/outcomes
                    foreach (ProductDefinition outputDefinition in _outputDefinitions.Values)
                    {
                        // Outputs not marked required are never checked, even when they are
                        // present with the wrong type.
                        if (outputDefinition.Required)
                        {
                            if (output.ContainsKey(outputDefinition.Name))
                            {
                                object value = output[outputDefinition.Name];
                                if (value == null || value.GetType() != outputDefinition.OutputType)
                                {
                                    // there is an output defined for the given product/outcome,
                                    // but the captured value is null or of the wrong type
                                    return false;
                                }

                                if (outputDefinition.OutputType == typeof(String))
                                {
                                    // the capturing/scraping of an output fails if a string value
                                    // is empty or consists only of whitespace
                                    if (String.IsNullOrWhiteSpace((value as String)))
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        public void AddMethod(ScrapeMethod method) 
        {
            this.scrapeMethods.Add(method);
        }

        public void AddOutput(string name)
        {
            _outputDefinitions.Add(name, new ProductDefinition(name));
        }

        public void AddOutput(string name, bool required)
        {
            _outputDefinitions.Add(name, new ProductDefinition(name, required));
        }

        public void AddOutput(string name, Type type, bool required, bool plural)
        {
            _outputDefinitions.Add(name, new ProductDefinition(name, type, required, plural));
        }

        /// <summary>
        /// An output declaration. The plural flag is stored but never read by the members shown.
        /// </summary>
        internal struct ProductDefinition
        {
            public ProductDefinition(string name, Type type, bool required, bool plural)
            {
                _name = name;
                _type = type;
                _required = required;
                _plural = plural;
            }

            public ProductDefinition(string name, bool required)
            {
                _name = name;
                _type = string.Empty.GetType();
                _required = required;
                _plural = false;
            }

            public ProductDefinition(string name)
            {
                _name = name;
                _type = string.Empty.GetType();
                _required = true;
                _plural = false;
            }

            private string _name;
            private Type _type;
            private bool  _required;
            private bool  _plural;

            public Type OutputType { get { return _type; } }

            public bool Required { get { return _required; } }

            public string Name { get { return _name; } }
        }
    }
}
