/*
 * Checks that ScrapeEngine imports an XML scrape definition and reads named outputs from an HTML
 * page with it. Within a scrape, the methods are tried in order, and the first that matches gives
 * the product. Malformed XML, a wrong root and an unknown scrape name are all refused with false.
 */
using System.Collections.Generic;
using Xunit;

namespace ZalreTec.Tests
{
    public class ScrapeEngineTests
    {
        /// <summary>
        /// Both methods pick the table row by its label cell with XPath, then pull price and
        /// currency from it with a regex. The angle brackets and ampersand in the pattern are
        /// XML-escaped. The price group takes an optional "digits," part and then digits, a dot and
        /// digits, so "1,234.50" matches.
        /// </summary>
        const string Definition = @"<scrapeDefinitions version='0.0.3'>
<scrape name='bidPrice' input='page'>
	<output name='price' type='decimal'/>
	<output name='currency' />
	<method input='page'>
		<xpath input='page'>
			<output>raw</output>
			<search>//tr[td/span='Winning Bid:']</search>
		</xpath>
		<regex input='raw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='page'>
		<xpath input='page'>
			<output>raw</output>
			<search>//tr[td/span='Current bid:']</search>
		</xpath>
		<regex input='raw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
</scrape>
</scrapeDefinitions>";

        [Fact]
        public void ImportedDefinitionReadsProductFromPage()
        {
            var engine = new ScrapeEngine.ScrapeEngine();
            // ImportScrapes reports success as a bool; the definition must load before any
            // GetProduct call.
            Assert.True(engine.ImportScrapes(Definition));

            // The first method finds nothing, so the second one gives the product.
            string page = "<html><body><table><tr><td><span>Current bid:</span></td><td>US $1,234.50</td></tr></table></body></html>";
            // From "US $1,234.50" the engine gives price 1234.50 as a decimal (its declared output
            // type) and currency "US", read from the word before the space.
            Assert.True(engine.GetProduct("bidPrice", page, out IDictionary<string, object> output));
            Assert.Equal(1234.50m, output["price"]);
            Assert.Equal("US", output["currency"]);

            // This overload returns one named output, already typed, in place of the whole
            // dictionary.
            Assert.True(engine.GetProduct("bidPrice", "price", page, out decimal price));
            Assert.Equal(1234.50m, price);
        }

        [Fact]
        public void BadDefinitionsAndMissingProductsAreRefused()
        {
            var engine = new ScrapeEngine.ScrapeEngine();
            // Truncated XML returns false instead of throwing.
            Assert.False(engine.ImportScrapes("<scrapeDefinitions><scrape"));
            // Well-formed XML with some other root is refused too.
            Assert.False(engine.ImportScrapes("<other/>"));
            Assert.True(engine.ImportScrapes(Definition));
            // A page where no method's XPath finds a row gives no product.
            Assert.False(engine.GetProduct("bidPrice", "<html><body>no price</body></html>", out IDictionary<string, object> _));
            Assert.False(engine.GetProduct("unknown", "<html/>", out IDictionary<string, object> _));
        }
    }
}
