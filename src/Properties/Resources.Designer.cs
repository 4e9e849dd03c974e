namespace temple.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static Bitmap 報表列印 =>
            ((Bitmap) ResourceManager.GetObject("報表列印", resourceCulture));

        internal static Bitmap 報表列印1 =>
            ((Bitmap) ResourceManager.GetObject("報表列印1", resourceCulture));

        internal static Icon 廟 =>
            ((Icon) ResourceManager.GetObject("廟", resourceCulture));

        internal static Bitmap 會計建立 =>
            ((Bitmap) ResourceManager.GetObject("會計建立", resourceCulture));

        internal static Bitmap 會計建立1 =>
            ((Bitmap) ResourceManager.GetObject("會計建立1", resourceCulture));

        internal static Bitmap 服務建立 =>
            ((Bitmap) ResourceManager.GetObject("服務建立", resourceCulture));

        internal static Bitmap 服務建立1 =>
            ((Bitmap) ResourceManager.GetObject("服務建立1", resourceCulture));

        internal static Bitmap 系統支援 =>
            ((Bitmap) ResourceManager.GetObject("系統支援", resourceCulture));

        internal static Bitmap 系統支援1 =>
            ((Bitmap) ResourceManager.GetObject("系統支援1", resourceCulture));

        internal static Bitmap 系統設定 =>
            ((Bitmap) ResourceManager.GetObject("系統設定", resourceCulture));

        internal static Bitmap 系統設定1 =>
            ((Bitmap) ResourceManager.GetObject("系統設定1", resourceCulture));

        internal static Bitmap 結束系統 =>
            ((Bitmap) ResourceManager.GetObject("結束系統", resourceCulture));

        internal static Bitmap 結束系統1 =>
            ((Bitmap) ResourceManager.GetObject("結束系統1", resourceCulture));

        internal static Bitmap 資料建立 =>
            ((Bitmap) ResourceManager.GetObject("資料建立", resourceCulture));

        internal static Bitmap 資料建立1 =>
            ((Bitmap) ResourceManager.GetObject("資料建立1", resourceCulture));

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => 
                resourceCulture;
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("temple.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
