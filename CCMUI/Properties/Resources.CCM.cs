namespace CCMUI.Properties {
    internal partial class Resources {

        /// <summary>
        ///   The program's icon (MainPage gives it to the forms it opens on their own).
        /// </summary>
        internal static System.Drawing.Icon CCM {
            get {
                object obj = ResourceManager.GetObject("CCM", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
