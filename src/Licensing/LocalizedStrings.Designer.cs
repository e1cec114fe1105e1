namespace Licensing {
    /// <summary>
    ///   A resource class, for looking up localized strings.
    /// </summary>
    internal class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager primaryResourceManager = null;
        
        private static global::System.Resources.ResourceManager fallbackResourceManager = null;
        
        /// <summary>
        ///   Returns the localized string for the key, falling back to the secondary resources and finally to the key itself.
        /// </summary>
        public static string GetLocalizedString(string key) {
            if ((global::Licensing.LocalizedStrings.primaryResourceManager == null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScreenRecorder4dots.Resources", typeof(LocalizedStrings).Assembly);
                global::Licensing.LocalizedStrings.primaryResourceManager = temp;
            }
            if ((global::Licensing.LocalizedStrings.fallbackResourceManager == null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScreenRecorderExpert.Resources", typeof(LocalizedStrings).Assembly);
                global::Licensing.LocalizedStrings.fallbackResourceManager = temp;
            }
            try
            {
                string result;

                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "")
                {
                    result = global::Licensing.LocalizedStrings.primaryResourceManager.GetString(key, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    result = global::Licensing.LocalizedStrings.primaryResourceManager.GetString(key);
                }
                if ((result == null) || (result == ""))
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "")
                    {
                        result = global::Licensing.LocalizedStrings.fallbackResourceManager.GetString(key, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        result = global::Licensing.LocalizedStrings.fallbackResourceManager.GetString(key);
                    }
                    if ((result == null) || (result == ""))
                    {
                        result = global::Licensing.LocalizedStrings.primaryResourceManager.GetString(key, System.Globalization.CultureInfo.InvariantCulture);
                        if ((result == null))
                        {
                            result = global::Licensing.LocalizedStrings.fallbackResourceManager.GetString(key, System.Globalization.CultureInfo.InvariantCulture);
                            if ((result == null))
                            {
                                return key;
                            }
                            else
                            {
                                return result;
                            }
                        }
                        else
                        {
                            return result;
                        }
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }
            }
            catch
            {

                return key;

            }
        }
    }
}
