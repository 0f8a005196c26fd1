namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines the listener interface needed to communicate with a native SDK.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// Calls when an ad request loads an ad.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Calls when an ad request fails to load an ad.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Calls when an ad action will start.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Calls when an ad action closes and is about to return back to your app.
        /// </summary>
        void FireAdClosing();
        
        /// <summary>
        /// Calls when an ad action closes and your app is back in focus.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Calls when an ad action is about to take over the app, i.e. a user about to exit the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
