/*
 * Sets up process-wide behaviour at startup: unhandled-exception logging, log context, certificate
 * checks, and a login prompt when the server reports a wrong token. It also creates an idle Waiter
 * with a ten-minute period. Touch resets the idle clock, and StartWaiter starts the thread if it
 * is not already running. The Waiter checks for idleness every five seconds, and once the period
 * has passed it uses RunOnUiThread to show a non-cancelable login dialog, unless the device and
 * login checks let it skip the prompt.
 */
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.App;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using meltenex.pep.stdlib.Logger;
using Android.Provider;
using ZenviRo.Droid.ControlLibrary;
using Android.OS;
using System.Net;

namespace ZenviRo.Droid.UI
{
	[Application(Debuggable = false)]
	public class ZenviRoApplication : Application
	{
		public ZenviRoApplication(IntPtr handle, JniHandleOwnership transfer)
			: base(handle, transfer)
		{

		}

		private readonly static Handler mHandler = new Handler();
		/// <summary>
		/// Runs the runnable immediately when called on the main looper's thread; otherwise it
		/// posts it to mHandler.
		/// </summary>
		public static void RunOnUiThread(Java.Lang.Runnable runnable)
		{
			if (Java.Lang.Thread.CurrentThread() == Looper.MainLooper.Thread)
			{
				runnable.Run();
			}
			else
			{
				mHandler.Post(runnable);
			}
		}

		private Waiter waiter;

		public void RestartIfNotInitialized(bool restart = false)
		{
			// A restart is forced when text data exists but no user id is loaded. NewTask is
			// required to start an activity from the application context, and ClearTop removes any
			// activities above LoginActivity.
			bool forceRestart = DatabaseManager.DoesTextDataExist() && Global.UserInfo?.User?.IdUser == null;
			if (forceRestart || restart)
			{
				var startupIntent = new Intent(Global.Context, typeof(LoginActivity));
				startupIntent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
				this.StartActivity(startupIntent);
			}
		}

		public override void OnCreate()
		{
			base.OnCreate();

			AndroidEnvironment.UnhandledExceptionRaiser += (s, e) =>
			{
				// Marking the exception handled keeps the process running; it is only logged as a
				// warning.
				e.Handled = true;
				Log.Write(Severity.Warning, e.Exception);
			};

			Log.Write("Application Started.");
			// The provider is a delegate, so the user and version are read when it is called, not
			// at startup.
			Log.GlobalContextProvider = () =>
			{
				return new object[] { Global.User, ControlUtils.GetAppVersion() };
			};

			Global.Context = this;

			ImageLoaderHelper.Init();

            // A server certificate is accepted only when SslPolicyErrors is None.
            ServicePointManager.ServerCertificateValidationCallback = (object a, System.Security.Cryptography.X509Certificates.X509Certificate c, System.Security.Cryptography.X509Certificates.X509Chain d, System.Net.Security.SslPolicyErrors e) => { return e == System.Net.Security.SslPolicyErrors.None; };

            DataTransferService.WrongTokenRecieved += ((s, sendToLoginScreen) =>
			{
				Global.Parameters.LoggedInToken = string.Empty;
				if (sendToLoginScreen)
				{
					var fragmentManager = (Global.Context as AppCompatActivity)?.SupportFragmentManager;
					var dialog = new LoginDialog();
					dialog.ShowsDialog = true;
					dialog.Cancelable = false;
					var transaction = fragmentManager.BeginTransaction();
					transaction.Add(dialog, "login_dialog");
					// CommitAllowingStateLoss lets the dialog be added even after the activity's
					// state has been saved.
					transaction.CommitAllowingStateLoss();

					dialog.OnLoginSuccessfull += (a, c) =>
					{
						dialog.Dismiss();
					};
				}
			});

			// 1000 × 60 × 10 = 600000 ms, which is ten minutes.
			waiter = new Waiter(1000 * 60 * 10); ;
		}

		public override void OnTerminate()
		{
			base.OnTerminate();
		}

		public void Touch()
		{
			waiter?.Touch();
		}

		public void StartWaiter()
		{
			if (!waiter.IsAlive)
			{
				waiter?.Start();
			}
		}
    }

	public class Waiter : Java.Lang.Thread
	{
		/// <summary>
		/// Milliseconds derived from DateTime ticks; it is compared with the same unit in Run.
		/// </summary>
		private long lastUsed;
		private long period;
		private bool stop;
		private bool isAlertShowing;

		private object lockObject = new object();

		public Waiter(long period)
		{
			this.period = period;
			this.stop = false;
		}
		public override void Run()
		{
			// Touching first means idleness is measured from the moment the thread starts.
			this.Touch();
			do
			{
				try
				{
					Java.Lang.Thread.Sleep(5 * 1000);
				}
				catch (Java.Lang.InterruptedException ex)
				{
				}

				// The check runs once per sleep, so with a period of 600000 the prompt can appear
				// up to about five seconds after the ten minutes have passed.
				if (((DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) - this.lastUsed) > period)
				{
					// isAlertShowing keeps a single dialog up at a time. It is reset when the
					// prompt is skipped, when there is no fragment manager, or after a successful
					// login.
					if (!this.isAlertShowing)
					{
						lock (lockObject)
						{
							this.isAlertShowing = true;
							ZenviRoApplication.RunOnUiThread(new Java.Lang.Runnable(() =>
							{
								var timeoutSeconds = Settings.System.GetInt(Global.Context.ContentResolver, Settings.System.ScreenOffTimeout);
								var keyguardManager = (KeyguardManager)Global.Context.GetSystemService(Context.KeyguardService);

								bool secureKeyguardState = keyguardManager.IsKeyguardSecure;

								// The prompt is skipped when the last login was on the same day of
								// the month and no more than 72 hours ago, the keyguard is secure,
								// and the screen-off timeout setting is at most 600000. Touch then
								// starts a new idle period.
								if (Utils.GetLastLoginDate().Day == DateTime.Now.Day && secureKeyguardState && timeoutSeconds <= 600000 && Utils.GetLastLoginPassedHours() <= 72)
								{
									this.isAlertShowing = false;
									this.Touch();
									return;
								}

								var fragmentManager = (Global.Context as AppCompatActivity)?.SupportFragmentManager;
								// Without a usable fragment manager, the prompt is retried only
								// after another full period.
								if (fragmentManager == null || fragmentManager.IsDestroyed)
								{
									this.isAlertShowing = false;
									this.Touch();
									return;
								}

								var dialog = new LoginDialog();
								dialog.ShowsDialog = true;
								dialog.Cancelable = false;
								var transaction = fragmentManager.BeginTransaction();
                                transaction.Add(dialog, "login_dialog");
								transaction.CommitAllowingStateLoss();

								dialog.OnLoginSuccessfull += (a, c) =>
								{
									dialog.Dismiss();
									this.isAlertShowing = false;
									this.Touch();
								};
							}));
						}
					}
				}
			} while (!stop);
		}

		/// <summary>
		/// Synchronized methods lock on this instance; Touch is called both from this thread and
		/// from UI callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Touch()
		{
			this.lastUsed = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ForceInterrupt()
		{
			// Interrupting wakes Sleep early. The InterruptedException is caught, so the loop goes
			// on to the idle check.
			this.Interrupt();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Stop()
		{
			// The flag is checked only at the end of each cycle, so the thread exits after its
			// current sleep and check.
			stop = true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void SetPeriod(long period)
		{
			this.period = period;
		}
	}
}
