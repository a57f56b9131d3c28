namespace ServiceInfoClient.Properties {
    using System;

    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ServiceInfoClient.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon sim {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("sim", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap magnifier {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magnifier", resourceCulture))); }
        }
    }
}
