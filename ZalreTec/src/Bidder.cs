/*
 * Runs each Bid on its own BackgroundWorker and re-raises the workers' progress and completion
 * events as the Bidder's own, with the Bidder as sender. StartBid puts a fresh worker in the map
 * and starts it with the bid as its argument. worker_DoWork drives a loop over bidAction values:
 * log in, get a snipe key, wait for bid time, post the bid, then check for a retry. A stage can
 * send control back to an earlier one. Stages report fixed progress values from 10 to 90 and check
 * for cancellation between network steps. The outcome is written to bid.mResult.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;

using ScrapeEngine;

using HtmlAgilityPack;

namespace ZalreTec
{
	public class Bidder
	{
		/// <summary>
		/// Holds the worker currently running each bid. StartBid removes an existing entry before
		/// adding, so each bid key maps to one worker.
		/// </summary>
		private Dictionary<Bid, BackgroundWorker> _activeBids=new Dictionary<Bid, BackgroundWorker>(10);
		public Bidder()
		{
			_activeBids = new Dictionary<Bid, BackgroundWorker>(10);
		}

		
		/// <summary>
		/// ReportProgress is called with only a percentage, so ProgressChanged carries no bid.
		/// Listeners identify the bid through RunWorkerCompleted's e.Result.
		/// </summary>
		public event RunWorkerCompletedEventHandler RunWorkerCompleted;
		public event ProgressChangedEventHandler ProgressChanged;

		/// <summary>
		/// Starting a bid that already has a worker replaces that worker in the map; the old worker
		/// is cancelled and disposed.
		/// </summary>
		public void StartBid(Bid bid)
		{
			BackgroundWorker w;
			if (_activeBids.ContainsKey(bid))
			{
				w = _activeBids[bid];
				w.CancelAsync();
				w.Dispose();
				_activeBids.Remove(bid);
			}
			w = new BackgroundWorker();
			_activeBids.Add(bid, w);
			w.WorkerSupportsCancellation = true;
			w.WorkerReportsProgress = true;

			// The handlers are attached before RunWorkerAsync so that no progress or completion
			// event from this worker is missed.
			w.DoWork += new DoWorkEventHandler(worker_DoWork);
			w.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

			w.RunWorkerAsync(bid);
		}

		/// <summary>
		/// DoWork never sets e.Cancel, so a user cancellation arrives as a normal completion. Its
		/// Result is the bid, with mResult set to USER_CANCELLED.
		/// </summary>
		void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (RunWorkerCompleted != null)
			{
				RunWorkerCompleted(this, e);
			}
		}
		void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (ProgressChanged != null)
			{
				ProgressChanged(this, e);
			}
		}
		void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				Bid bid = e.Argument as Bid;
				BackgroundWorker worker = sender as BackgroundWorker;
				e.Result = bid;
				bid.mResult = bidresult.UNKNOWN;

				// The worker checks its own cancellation flag through sender. Each cancel check
				// between steps records USER_CANCELLED and returns before any further network step.
				if (worker != null && worker.CancellationPending == false)
				{
					bid.InitializeBid();
					if (worker.CancellationPending)
					{
						bid.mResult = bidresult.USER_CANCELLED;
						return;
					}
					worker.ReportProgress(10);

					// Each pass clears goToTop, and only a step that wants another pass sets it
					// again. A continue inside a switch jumps to the while test, so Exit cases end
					// the loop. The value left in action decides which stages the next pass runs.
					bool goToTop=true;
					bidAction action = bidAction.Progress;
					while (goToTop)
					{
						goToTop=false;
						if (action == bidAction.Progress ||
							action == bidAction.Login)
						{
							if (bid.Auction.AuctionSite == (int) (EBaySite.UK))
								bid.Session = ModMain.Instance.GetSession(EBaySite.UK,
									bid.Auction.MyBidUserID, bid.Auction.MyBidPassword);
							else
								bid.Session = ModMain.Instance.GetSession(
									bid.Auction.MyBidUserID, bid.Auction.MyBidPassword);

							// Locking the session serializes logins of bids that are handed the
							// same session object.
							lock (bid.Session)
							{
								action = bid.Login();
							}
						}
						if (worker.CancellationPending)
						{
							bid.mResult = bidresult.USER_CANCELLED;
							return;
						}
						worker.ReportProgress(20);
						// The key is fetched only when the bid lacks one.
						if ((action == bidAction.Progress ||
							action == bidAction.GetKey) && bid.HasKey == false)
						{
							Logger.LogInformation(MethodInfo.GetCurrentMethod(), "About to Get Snipe Key",LogCategory.Bid);
							action = bid.GetKey(false);
							Logger.LogInformation(MethodInfo.GetCurrentMethod(), "Finished Getting Key", LogCategory.Bid);
							switch (action)
							{
								case bidAction.Progress:
									break;
								case bidAction.GetKey:
									goToTop = true;
									continue;
								case bidAction.Exit:
									continue;
								default:
									Logger.LogError(MethodInfo.GetCurrentMethod(), "GetKey() returned an unexpected value: " + action);
									break;
							}
							if (worker.CancellationPending)
							{
								bid.mResult = bidresult.USER_CANCELLED;
								return;
							}
							worker.ReportProgress(30);
							// EvaluateKeyResult's PostBid is turned into Progress so that the post
							// stage runs. GetKey and Login match neither later stage, so the pass
							// ends and restarts with that action.
							action = bid.EvaluateKeyResult();
							switch (action)
							{
								case bidAction.GetKey:
									action = bidAction.GetKey;
									goToTop = true;
									break;
								case bidAction.Login:
									action = bidAction.Login;
									goToTop = true;
									break;
								case bidAction.CheckRetry:
									action = bidAction.CheckRetry;
									break;
								case bidAction.PostBid:
									action = bidAction.Progress;
									break;
								case bidAction.Exit:
									continue;
								default:
									Logger.LogError(MethodInfo.GetCurrentMethod(), "EvaluateKeyResult() returned an unexpected value: " + action);
									break;
							}
						}

						if (action == bidAction.Progress ||
							action == bidAction.PostBid)
						{
							// Going to Post bid
							worker.ReportProgress(40);
							// Gives up once more than 65 seconds of eBay time pass after waiting
							// began. For example, a bid 120 s ahead first sleeps about 119.6 s.
							// The next pass then sees over 65 s elapsed and records
							// OPERATION_TIMEOUT.
							DateTime waitBegan = TimeSynchronizer.EbayTime;
							bool timedOut = false;
							while (TimeSynchronizer.EbayTime < bid.BidTime)
							{
								if (TimeSynchronizer.EbayTime.Subtract(waitBegan).TotalSeconds >65)
								{
									Logger.LogError(MethodInfo.GetCurrentMethod(),
										"Bid time, '" + bid.BidTime.ToString("f") +
										"', too far ahead. Wait began at '" + waitBegan.ToString("f") +"'");
									bid.mResult = bidresult.OPERATION_TIMEOUT;
									timedOut = true;
									break;
								}
								TimeSpan span = bid.BidTime.Subtract(TimeSynchronizer.EbayTime);
								// With more than 500 ms left, the thread sleeps until 400 ms
								// before bid time. Inside the last 500 ms the loop spins on the
								// clock until BidTime is reached.
								if (span.TotalMilliseconds > 500)
								{
									Thread.Sleep(span.Subtract(new TimeSpan(0, 0, 0, 0, 400)));
									Logger.LogInformation(MethodInfo.GetCurrentMethod(),
										"Waited for bid time " + bid.BidTime.ToLongTimeString(),LogCategory.Bid);
								}
							}
							if (timedOut)
								continue;
							if (worker.CancellationPending)
							{
								bid.mResult = bidresult.USER_CANCELLED;
								return;
							}
							worker.ReportProgress(50);
							// Both clocks are captured just before posting, only for the log line
							// below.
							DateTime computerBidTime = TimeSynchronizer.ComputerTime;
							DateTime EbayBidTime = TimeSynchronizer.EbayTime;

							if (bid.Auction.InBidGroup == true)
							{
								// A bid in a group is posted only if its group grants the request.
								// Otherwise the loop exits with BID_GROUP_CANCELLED.
								if (bid.Auction.Group.RequestBid(bid.Auction) == false)
								{
									action = bidAction.Exit;
									bid.mResult = bidresult.BID_GROUP_CANCELLED;
								}
								else
								{
									action = bid.PostBid();
								}
							}
							else
								// Regular Bidding
								action = bid.PostBid();

							Logger.LogInformation(MethodInfo.GetCurrentMethod(),
								"  Finish Bid Request, Started at " + EbayBidTime.ToString("G") +
								"(eBay Time), " + computerBidTime.ToString("G") +
								"(machine time), bid action = " + action.ToString(),LogCategory.Bid);

							// After a post, PostBid restarts at the post stage. CheckRetry falls
							// straight into the retry stage in this same pass.
							switch (action)
							{
								case bidAction.Exit:
									continue;
								case bidAction.GetKey:
									goToTop = true;
									action = bidAction.GetKey;
									break;
								case bidAction.PostBid:
									goToTop = true;
									break;
								case bidAction.CheckRetry:
									break;

								default:
								Logger.LogError(MethodInfo.GetCurrentMethod(),
									"Uncaught case occuring in PostBid: Case " + action);
									break;
							}
						}

						// Progress reaches this stage when EvaluateKeyResult returned PostBid or
						// the key step was skipped.
						if (action == bidAction.Progress ||
							action == bidAction.CheckRetry)
						{
							// Mixture of fall-back actions: CheckRetry & EvaluateBidResult
							// This will also be the exit point for the loop
							worker.ReportProgress(70);
							action = bid.CheckRetry();
							worker.ReportProgress(90);
							switch (action)
							{
								case bidAction.Exit:
									continue;
								case bidAction.PostBid:
									goToTop = true;
									break;
								case bidAction.GetKey:
									goToTop = true;
									break;
								case bidAction.Login:
									goToTop = true;
									break;
								default:
									Logger.LogError(MethodInfo.GetCurrentMethod(),
										"Uncaught case occuring in EvaluateBidResult: Case " + action);
									break;
							}
						}
					}
					// Runs only when the loop ends normally. Cancellation returns and exceptions
					// skip it.
					bid.ResetErrorCounters();
				}
				else
				{
					bid.mResult = bidresult.USER_CANCELLED;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are only logged. mResult keeps whatever value it last had, and
				// completion is still raised.
				Logger.LogError(MethodInfo.GetCurrentMethod(), ex);
			}
		}
		/// <summary>
		/// Only requests cancellation. The worker notices it at its next check, so a login or post
		/// already under way finishes first, and the map entry stays.
		/// </summary>
		internal void CancelBid(Bid bid)
		{
			if (_activeBids.ContainsKey(bid))
				if (_activeBids[bid].IsBusy)
					_activeBids[bid].CancelAsync();
		}

	}
}
