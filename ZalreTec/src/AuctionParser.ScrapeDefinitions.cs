/*
 * Holds the built-in scrape definitions as one XML string and builds from it the single
 * ScrapeEngine that every caller of Scraper shares. Each scrape has a name, named outputs (some
 * typed bool, int or decimal, some marked required) and a list of alternative methods for
 * different page layouts. A method chains xpath and regex steps, and the output of one step is the
 * input of the next. The scrape names are the ones the fetch code passes to Scraper.GetProduct,
 * and the output names are the keys it reads from the returned dictionary.
 */
using HtmlAgilityPack;
using System.Reflection;

namespace ZalreTec
{
	public partial class AuctionParser
	{
	
		#region Scraper accessors

		/// <summary>
		/// Returns the scrape engine that will be used by this parser, and imports the built-in scrape definitions if the engine
		/// is not initialized
		/// </summary>
		public static ScrapeEngine.ScrapeEngine Scraper {
			// The getter is the only place where the built-in definitions are loaded. Code that
			// reaches the _scraper field directly before this getter has run sees null rather than
			// an engine.
			get {
				// The engine is built on first access and then shared by every caller of this
				// static property, so all AuctionParser instances use the same set of definitions.
				// There is no lock around this check.
				if (_scraper == null) {
					// The field is assigned before the import runs. If the import fails, later
					// calls therefore find a non-null engine and never retry the import; they
					// receive the engine in whatever state the failed import left it.
					_scraper = new ScrapeEngine.ScrapeEngine();
					// The definitions sit in a verbatim string, so each regex escapes <, > and &
					// as XML entities and writes a quote as "". Renaming a scrape or an output
					// breaks the matching GetProduct call or dictionary key in the fetch code. The
					// types matter too: mobileSeller's rating is typed int because the caller
					// casts it to int, while mobileHighBidder's rating is untyped because the
					// caller reads it as a string. Both mobileBINPrice and mobileBidPrice must
					// keep decimal price outputs for the same reason. The xpath steps marked
					// type='match' give the bool flags, such as isAuction and isEnded.
					if (!_scraper.ImportScrapes(@"<scrapeDefinitions version='0.0.3'>
<scrape name='mobileIsEnded' input='mobileItemPage'>
	<output name='isEnded' type='bool'/>
	<method input='mobileItemPage'>
      <xpath input='mobileItemPage' type='match'>
        <output>isEnded</output>
        <search>//span[.='Ended:']</search>
      </xpath>
    </method>
</scrape>
<scrape name='mobileIsAuction' input='mobileItemPage'>
	<output name='isAuction' type='bool'/>
	<method input='mobileItemPage'>
      <xpath input='mobileItemPage' type='match'>
        <output>isAuction</output>
        <search>//span[.='Current bid:']</search>
      </xpath>
    </method>
	<method input='mobileItemPage'>
      <xpath input='mobileItemPage' type='match'>
        <output>isAuction</output>
        <search>//span[.='Winning Bid:']</search>
      </xpath>
    </method>
	<method input='mobileItemPage'>
      <xpath input='mobileItemPage' type='match'>
        <output>isAuction</output>
        <search>//span[.='Last Bid:']</search>
      </xpath>
    </method>
</scrape>
<scrape name='mobileIsBINItem' input='mobileItemPage'>
	<output name='isBINItem' type='bool'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage' type='match'>
			<output>isBINItem</output>
			<search>//span[.='Buy it now for:']</search>
		</xpath>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage' type='match'>
			<output>isBINItem</output>
			<search>//span[.='Price:']</search>
		</xpath>
	</method>
</scrape>
<scrape name='mobileDescription' input='mobileItemPage'>
	<output name='mobileDescription' />
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>mobileDescription</output>
			<search>//div[@id='Teaser_Item']</search>
		</xpath>
	</method>
</scrape>
<scrape name='mobileBINPrice' input='mobileItemPage'>
	<output name='price' type='decimal'/>
	<output name='currency' />
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>priceRaw</output>
			<search>//tr[td/span='Buy it now for:']</search>
		</xpath>
		<regex input='priceRaw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileBidPrice' input='mobileItemPage'>
	<output name='price' type='decimal'/>
	<output name='currency' />
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>bidPriceRaw</output>
			<search>//tr[td/span='Winning Bid:']</search>
		</xpath>
		<regex input='bidPriceRaw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>bidPriceRaw</output>
			<search>//tr[td/span='Current bid:']</search>
		</xpath>
		<regex input='bidPriceRaw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>bidPriceRaw</output>
			<search>//tr[td/span='Last Bid:']</search>
		</xpath>
		<regex input='bidPriceRaw' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s|(?&lt;currency3&gt;[\D\W\S]))?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileUSDPrice' input='mobileItemPage'>
	<output name='price' type='decimal'/>
	<method input='mobileItemPage'>
		<regex input='mobileItemPage' type='scrape'>
			<output>price</output>
			<search>approx[^\)]+US[^\)]+(?&lt;price&gt;(\d+,)?\d+\.\d+)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileTimeRemaining' input='mobileItemPage'>
	<output name='timeRemaining'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>timeRemainingRaw</output>
			<search>//tr[td/span='Time left:']</search>
		</xpath>
		<regex input='timeRemainingRaw'>
			<output>timeRemaining</output>
			<search>(?&lt;timeRemaining&gt;(?:\d{1,2}\w\s*)+)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileEndTime' input='mobileItemPage'>
	<output name='endTime' />
	<output name='endDate' />
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>dateTime</output>
			<search>//tr[td/span='Time left:']</search>
		</xpath>
		<regex input='dateTime'>
			<output>endDate</output>
			<output>endTime</output>
			<search>(?&lt;endDate&gt;\d+/\d+/20\d\d)\s(?&lt;endTime&gt;\d{1,2}\:\d{1,2}\:\d{1,2}(\sAM|\sPM)?)</search>
		</regex>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>dateTime</output>
			<search>//table/tbody/tr[4]</search>
		</xpath>
		<regex input='dateTime'>
			<output>endDate</output>
			<output>endTime</output>
			<search>(?&lt;endDate&gt;\d+/\d+/20\d\d)\s(?&lt;endTime&gt;\d{1,2}\:\d{1,2}\:\d{1,2}(\sAM|\sPM)?)</search>
		</regex>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>dateTime</output>
			<search>//tr[td/span='Ended:']</search>
		</xpath>
		<regex input='dateTime'>
			<output>endDate</output>
			<output>endTime</output>
			<search>(?&lt;endDate&gt;\d+/\d+/20\d\d)\s(?&lt;endTime&gt;\d{1,2}\:\d{1,2}\:\d{1,2}(\sAM|\sPM)?)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileBidCount' input='mobileItemPage'>
	<output name='bidCount' type='int'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>bidCount</output>
			<search>//tr[td/span='Bid count:']/td[2]</search>
		</xpath>
	</method>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>bidCountRaw</output>
			<search>//table/tbody/tr[5]</search>
		</xpath>
		<regex input='bidCountRaw'>
			<output>bidCount</output>
			<search>(?&lt;bidCount&gt;\d+)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileHighBidder' input='mobileItemPage'>
	<output name='highBidder'/>
	<output name='rating'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>HigBidderRaw</output>
			<search>//tr[td/span='High bidder:']/td[2]</search>
		</xpath>
		<regex input='HigBidderRaw'>
			<output>highBidder</output>
			<output>rating</output>
			<search>(?&lt;highBidder&gt;[^\(\s]+)\s\((?&lt;rating&gt;\d+)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileSeller' input='mobileItemPage'>
		<output name='seller'/>
	<output name='rating' type='int'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>sellerRaw</output>
			<search>//tr[td/span='Seller:']/td[2]</search>
		</xpath>
		<regex input='sellerRaw'>
			<output>seller</output>
			<output>rating</output>
			<search>(?&lt;seller&gt;[^\s\(]+)\s*\(\s*(?&lt;rating&gt;\d+)\s*\)</search>
		</regex>
	</method>
</scrape>
<scrape name='mobileLocation' input='mobileItemPage'>
	<output name='location'/>
	<method input='mobileItemPage'>
		<xpath input='mobileItemPage'>
			<output>location</output>
			<search>//tr[td/span='Location:']/td[2]</search>
		</xpath>
	</method>
</scrape>
<scrape name='mobileMinimumBid' input='mobileBidPage'>
	<output name='minimumBid' type='decimal'/>
	<method input='mobileBidPage'>
		<xpath input='mobileBidPage'>
			<output>minBidRaw</output>
			<search>//tr[td/span='Minimum bid:']</search>
		</xpath>
		<regex input='minBidRaw' type='scrape'>
			<output>minimumBid</output>
			<search>(?&lt;minimumBid&gt;(\d+,)?\d+\.\d+)</search>
		</regex>
	</method>
</scrape>
<scrape name='quantity' input='itemPage'>
	<output name='quantity' type='int' />
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>quantityText</output>
			<search>//span[@id='qtySubTxt']</search>
		</xpath>
		<regex input='quantityText'>
			<output>quantity</output>
			<search>\s*(?&lt;quantity&gt;\d+)\s*available</search>
		</regex>
	</method>
</scrape>
<scrape name='isFreeShipping' input='itemPage'>
	<output name='isFreeShipping' type='bool'/>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isFreeShipping</output>
			<search>//span[@id='fshippingCost' and span='FREE']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isFreeShipping</output>
			<search>//div[@id='freeShip' and @title='FREE shipping']</search>
		</xpath>
	</method>
</scrape>
<scrape name='isLoginPage' input='eBayPage'>
	<output name='isLoginPage' type='bool'/>
	<method input='eBayPage'>
      <xpath input='eBayPage' type='match'>
        <output>isLoginPage</output>
        <search>//input[@type='submit' and @title='Sign in']</search>
      </xpath>
    </method>
</scrape>
<scrape name='isAuction' input='itemPage'>
	<output name='isAuction' type='bool'/>	
		<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//*[@id='bidBtn_btn']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//input[@value='Place bid']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//th[.='Bid history:']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//div[.='Starting bid:']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//*[.='Bid history:']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//th[.='Current bid:']</search>
      </xpath>
    </method>
		<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//div[.='Winning bid:']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//*[.='Winning bid:']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage' type='match'>
        <output>isAuction</output>
        <search>//*[.='Current bid:']</search>
      </xpath>
    </method>
</scrape>
<scrape name='isBINItem' input='itemPage'>
	<output name='isBINItem' type='bool'/>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//a[@id='binBtn_btn']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//th[.='Price:']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//th[.='Best Offer:']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//input[@id='binBtn_btn']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//*[@id='binBtn_btn']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage' type='match'>
			<output>isBINItem</output>
			<search>//*[.='Price:']</search>
		</xpath>
	</method>
</scrape>
<scrape name='shipping' input='itemPage'>
		<output name='shipping' type='decimal'/>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>shippingWithCurrency</output>
			<search>//span[@id='fshippingCost']</search>
		</xpath>
		<regex input='shippingWithCurrency'>
			<output>shipping</output>
			<search>\s*(?&lt;currency&gt;\D+)\s*(?&lt;shipping&gt;\d+\.\d+)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>shippingRaw</output>
			<search>//div[@id='shippingSection']</search>
		</xpath>
		<regex input='shippingRaw'>
			<output>shipping</output>
			<search>\s*\D+\s*(?&lt;shipping&gt;\d+\.\d+)</search>
		</regex>
	</method>
</scrape>
<scrape name='timeLeft' input='itemPage'>
	<output name='timeLeft' />
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftAndDate</output>
			<search>//div[div='Time left:']/div[2]</search>
		</xpath>
		<regex input='timeLeftAndDate' type='scrape'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\w\s*)+)\s+\(</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftRaw</output>
			<search>//span[@class='vi-is1-tml']</search>
		</xpath>
		<regex input='timeLeftRaw'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\w\s*)+)\s+</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftRaw</output>
			<search>//span[@class='vi-tm-left']/preceding-sibling::span</search>	
		</xpath>
		<regex input='timeLeftRaw'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\s\w+\s*)+)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftRaw</output>
			<search>//li[@id='bb_tlft']/span</search>
		</xpath>
		<regex input='timeLeftRaw'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\w+\s*)+)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftAndDate</output>
			<search>//*[.='Time left:']/parent::*</search>
		</xpath>
		<regex input='timeLeftAndDate' type='scrape'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\w\s*)+)\s+\(</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>timeLeftRaw</output>
			<search>//span[@class='vi-is1-dt']</search>	
		</xpath>
		<regex input='timeLeftRaw'>
			<output>timeLeft</output>
			<search>(?&lt;timeLeft&gt;(?:\d{1,2}\s*\w+\s*)+)</search>
		</regex>
	</method>
</scrape>
<scrape name='endDateTime' input='itemPage'>
	<output name='endTime' required='true'/>
	<output name='endDate' required='true'/>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>endDateWithTime</output>
			<search>//span[@class='vi-is1-dt']/span[2]</search>
		</xpath>
		<regex input='endDateWithTime'>
			<output>endDate</output>
			<output>endTime</output>
			<search>\((?&lt;endDate&gt;.+\s20\d\d)(?&lt;endTime&gt;\d\d\:\d\d\:\d\d)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>date</output>
			<search>//span[@class='vi-tm-left']/span[1]</search>
		</xpath>
		<xpath input='itemPage'>
			<output>time</output>
			<search>//span[@class='vi-tm-left']/span[2]</search>
		</xpath>
		<regex input='date' type='scrape'>
			<output>endDate</output>
			<search>\((?&lt;endDate&gt;.+)$</search>
		</regex>
		<regex input='time' type='scrape'>
			<output>endTime</output>
			<search>(?&lt;endTime&gt;\d\d\:\d\d\:\d\d)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>date</output>
			<search>//span[@class='vi-is1-dt-eu']/span[1]</search>
		</xpath>
		<xpath input='itemPage'>
			<output>time</output>
			<search>//span[@class='vi-is1-dt-eu']/span[2]</search>
		</xpath>
		<regex input='date' type='scrape'>
			<output>endDate</output>
			<search>\((?&lt;endDate&gt;.+)$</search>
		</regex>
		<regex input='time' type='scrape'>
			<output>endTime</output>
			<search>(?&lt;endTime&gt;\d\d\:\d\d\:\d\d)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>endDateWithTime</output>
			<search>//span[@class='endedDate']/parent::*</search>
		</xpath>
		<regex input='endDateWithTime'>
			<output>endDate</output>
			<output>endTime</output>
			<search>\s*(?&lt;endDate&gt;\w.+\s20\d\d)\s*(?&lt;endTime&gt;\d\d\:\d\d\:\d\d)</search>
		</regex>
	</method>
</scrape>
<scrape name='isAdultTou' input='eBayPage'>
    <output name='isAdultTou' type='bool'/>
    <method input='eBayPage'>
      <regex input='eBayPage' type='match'>
        <output>isAdultTou</output>
        <search>&gt;[^&lt;]*Terms\s+of\s+use[^&lt;]*Adult\s+Only[^&lt;]*&lt;</search>
      </regex>
    </method>
  </scrape>
<scrape name='isItemRemovedPage' input='eBayPage'>
    <output name='isItemRemovedPage' type='bool'/>
    <method input='eBayPage'>
      <regex input='eBayPage' type='match'>
        <output>isItemRemovedPage</output>
        <search>this\s+item\s+is\s+not\s+available</search>
      </regex>
    </method>
  </scrape>
<scrape name='currency' input='itemPage'>
    <output name='currency' />
    <method input='itemPage'>
      <xpath input='itemPage'>
        <output>currency</output>
        <search attribute='content'>//span[@itemprop='priceCurrency']</search>
      </xpath>
    </method>
	<method input='itemPage'>
      <xpath input='itemPage'>
        <output>currency</output>
        <search attribute='content'>//tr/descendant::meta[@itemprop='priceCurrency']</search>
      </xpath>
    </method>
  </scrape>
<scrape name='description' input='itemPage'>
	<output name='description' />
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>description</output>
			<search>//h1[@id='itemTitle']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>description</output>
			<search>//h1[@class='it-ttl']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>description</output>
			<search>//h1[@class='vi-it-itHd']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>description</output>
			<search attribute='content'>//meta[@property='og:title']</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>descriptionRaw</output>
			<search>//head/title</search>
		</xpath>
		<regex input='descriptionRaw' type='scrape'>
			<output>description</output>
			<search>(""\s)?\s*(?&lt;description&gt;.+?)\s*\|\s*eBay</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>description</output>
			<search>//span[@itemprop='name']</search>
		</xpath>
	</method>
</scrape>
<scrape name='location' input='itemPage'>
	<output name='location'/>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>locationWithHeader</output>
			<search>//span[@id='ph_shippingSummary']/following::div[2]</search>
		</xpath>
		<regex input='locationWithHeader' type='scrape'>
			<output>location</output>
			<search>Item\s+location:\s*(?&lt;location&gt;[^&lt;]+)\s*</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>locationWithHeader</output>
			<search>//div[@class='sh-loc']</search>
		</xpath>
		<regex input='locationWithHeader' type='scrape'>
			<output>location</output>
			<search>Item\s+location:\s*(?&lt;location&gt;[^&lt;]+)\s*</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>location</output>
			<search>//table/descendant::tr[th='Item Location:']/td</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>location</output>
			<search>//table/descendant::div[div='Item location:']/div[2]</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>location</output>
			<search>//table/descendant::tr[td='Item location:']/td[2]</search>
		</xpath>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>location</output>
			<search>//div[div=' Item location:']/div[2]</search>
		</xpath>
	</method>
    <method input='itemPage'>
		<regex input='itemPage' type='scrape'>
			<output>location</output>
			<search>Item\s+location:\s*(&lt;span[^&gt;]*&gt;)?(?&lt;location&gt;[^&lt;]+)&lt;</search>
		</regex>
	</method>
	<method input='itemPage'>
		<regex input='itemPage' type='scrape'>
			<output>location</output>
			<search>&lt;tr&gt;&lt;(th|td)[^&gt;]*&gt;\s*(Item\s+)?Location:\s*&lt;/(th|td)&gt;&lt;td[^&gt;]*&gt;&lt;(span|div)[^&gt;]*&gt;(?&lt;location&gt;.+?)&lt;/(span|div)&gt;&lt;/td&gt;&lt;/tr&gt;</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerPanel</output>
			<search>//div[@id='SellerPanel']</search>
		</xpath>
		<regex input='sellerPanel' type='scrape'>
			<output>location</output>
			<search>Ships\sfrom\s(?&lt;location&gt;[\w\s,]+\w)</search>
		</regex>
	</method>
</scrape>
<scrape name='price' input='itemPage'>
	<output name='price' required='true' />
	<output name='currency' required='false' />
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='bb_bnp']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
			<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//tr[th='Starting bid:' or td='Starting bid:' or th='Current bid:' or td='Current bid:' or th='Winning bid:' or td='Winning bid:' or th='Sold For:' or td='Sold For:' or th='Price from:' or td='Price from:']/descendant::span/text()</search>
		</xpath>
			<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<regex input='itemPage' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>&lt;tr&gt;&lt;(th|td)[^&gt;]*&gt;\s*(Starting\s+bid:|Current\s+bid:|Winning\s+bid:|Price:|Price\s+from:)\s*&lt;/(th|td)&gt;&lt;td[^&gt;]*&gt;(&lt;div&gt;)?(&lt;span[^&gt;]*&gt;){2,4}(((?&lt;currency1&gt;\w+)\s\D|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//div[div='Starting bid:' or div='Starting bid:' or div='Current bid:' or div='Current bid:' or div='Winning bid:' or div='Winning bid:' or div='Sold For:' or div='Sold For:' or div='Price from:' or div='Price from:']/div[2]/span</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+)\s[^\s\d]|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='prcIsum']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='bb_bnp']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
</scrape>
<scrape name='buyItNowPrice' input='itemPage'>
	<output name='buyItNowPrice' />
	<output name='currency' required='false'/>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='bb_bdp']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>buyItNowPrice</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;buyItNowPrice&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//tr[th='Price:']/td[1]/span</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>buyItNowPrice</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;buyItNowPrice&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
			<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='prcIsum']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>buyItNowPrice</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;buyItNowPrice&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='mm-saleDscPrc']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>buyItNowPrice</output>
			<output>currency</output>
			<search>\s*(((?&lt;currency1&gt;\w+\s\D)|&amp;#\d+;|(?&lt;currency2&gt;\w+)\s)?(?&lt;buyItNowPrice&gt;(\d+,)?\d+\.\d+))</search>
		</regex>
	</method>
</scrape>
<scrape name='sellerAndRating' input='itemPage'>
	<output name='seller' />
	<output name='sellerRating' type='int' required='false'/>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerAndRating</output>
			<search>//div[@class='si-content']/div[1]</search>
		</xpath>
		<regex input='sellerAndRating' type='scrape'>
			<output>seller</output>
			<output>sellerRating</output>
			<search>\s*(?&lt;seller&gt;[^\s\(]+)\s*\(\s*(?&lt;sellerRating&gt;\d+)\s*\)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerAndRating</output>
			<search>//div[@class='mbg']</search>
		</xpath>
		<regex input='sellerAndRating' type='scrape'>
			<output>seller</output>
			<output>sellerRating</output>
			<search>Member\s+id\s*(?&lt;seller&gt;[^\s\(]+)\s*\([^\d]+(?&lt;sellerRating&gt;\d+)\s*\)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerAndRating</output>
			<search>//div[@class='mbg']</search>
		</xpath>
		<regex input='sellerAndRating' type='scrape'>
			<output>seller</output>
			<output>sellerRating</output>
			<search>\s*(?&lt;seller&gt;[^\s\(]+)\s*\(\s*(?&lt;sellerRating&gt;\d+)\s*\)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerAndRatingRaw</output>
			<search>//div[@id='SellerPanel']</search>
		</xpath>
		<regex input='sellerAndRatingRaw' type='scrape'>
			<output>seller</output>
			<output>sellerRating</output>
			<search>\s*(?&lt;seller&gt;[^\s\(]+)\s*\(\s*(?&lt;sellerRating&gt;\d+)\s*\)</search>
		</regex>
	</method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>sellerAndRatingRaw</output>
			<search>//div[div='Seller:']</search>
		</xpath>
		<regex input='sellerAndRatingRaw' type='scrape'>
			<output>seller</output>
			<output>sellerRating</output>
			<search>\s*(?&lt;seller&gt;[^\s\(]+)\s*\(\s*(?&lt;sellerRating&gt;\d+)\s*\)</search>
		</regex>
	</method>
</scrape>
<scrape name ='highBidderAndRating' input='bidHistoryPage'>
		<output name='highBidderRating' required='false'/>
    <output name='highBidder' required='false' />
    <output name='highBidderElementText' />
    <method input='bidHistoryPage'>
      <xpath input='bidHistoryPage'>
        <output>highBidderElementText</output>
        <search>//tr[descendant::b = &quot;Bidder&quot;]/following::tr/child::td[2]</search>
      </xpath>
      <regex input='highBidderElementText' type='scrape'>
        <output>highBidder</output>
        <output>highBidderRating</output>
        <search>Member\s+Id\:\s+(?&lt;highBidder&gt;[A-Za-z\d\*]+)\s*\(\s*(?&lt;highBidderRating&gt;\d+)</search>
      </regex>
    </method>
  </scrape>
<scrape name='usdConversion' input='bidHistoryPage'>
    <output name='price' required='true' />
    <method input='bidHistoryPage'>
      <regex input='bidHistoryPage' type='scrape'>
        <output>priceWithCurrency</output>
        <search>\(approximately\s+(?&lt;priceWithCurrency&gt;[^\)]+)\)</search>
      </regex>
      <regex input='priceWithCurrency' type='scrape'>
        <output>price</output>
        <search>\s*((\w+\s\D|&amp;#\d+;|\w+\s)?(?&lt;price&gt;(\d+,)?\d+\.\d+))</search>
      </regex>
    </method>
  </scrape>
<scrape name='usdConversionItemPage' input='itemPage'>
    <output name='price' required='true' />
    <method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrency</output>
			<search>//span[@id='bidPrice']</search>
		</xpath>
		<regex input='priceWithCurrency' type='scrape'>
			<output>price</output>
			<search>US\s+\$(?&lt;price&gt;(\d+,)?\d+\.\d+)</search>
		</regex>
    </method>
	<method input='itemPage'>
		<xpath input='itemPage'>
			<output>priceWithCurrencyRaw</output>
			<search>//div[@id='BuyingOptionsPanel']</search>
		</xpath>
		<regex input='priceWithCurrencyRaw' type='scrape'>
			<output>price</output>
			<search>US\s+\$(?&lt;price&gt;(\d+,)?\d+\.\d+)</search>
		</regex>
    </method>
  </scrape>
    <scrape name='minimumBid' input='itemPage'>
        <output name='minimumBid' required='true' />
        <method input='itemPage'>
            <regex input='itemPage' type='scrape'>
            <output>minimumBid</output>
            <search>(\()?Enter(\smore\sthan)?\s((\w+\s\D|&amp;#\d+;|\w+\s)?(?&lt;minimumBid&gt;(\d+,)?\d+\.\d+))(\sor\smore)?(\))?</search>
            </regex>
        </method>
     </scrape>
</scrapeDefinitions>")) {
						// A failed import is only logged here. No exception is thrown, and the
						// engine is still cached and returned below. Callers get no signal from
						// this property that the definitions are missing, so the failure shows up
						// later as scrapes that yield nothing.
						Logger.LogError(MethodBase.GetCurrentMethod(), "Could not import scrape string");
					}
				}
				// This returns the same instance on every call after the first, whether or not the
				// import above succeeded.
				return _scraper;
			}
		}
		
		
		#endregion

	}

}
