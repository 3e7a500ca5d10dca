namespace G90Pro.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("G90Pro.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _
        {
            get
            {
                object obj = ResourceManager.GetObject("_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1
        {
            get
            {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1000hz1
        {
            get
            {
                object obj = ResourceManager.GetObject("_1000hz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1000hz2
        {
            get
            {
                object obj = ResourceManager.GetObject("_1000hz2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1000hz3
        {
            get
            {
                object obj = ResourceManager.GetObject("_1000hz3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _11
        {
            get
            {
                object obj = ResourceManager.GetObject("_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1111
        {
            get
            {
                object obj = ResourceManager.GetObject("_1111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _125hz1
        {
            get
            {
                object obj = ResourceManager.GetObject("_125hz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _125hz2
        {
            get
            {
                object obj = ResourceManager.GetObject("_125hz2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _125hz3
        {
            get
            {
                object obj = ResourceManager.GetObject("_125hz3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _16X16
        {
            get
            {
                object obj = ResourceManager.GetObject("_16X16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon _16X161
        {
            get
            {
                object obj = ResourceManager.GetObject("_16X161", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1a
        {
            get
            {
                object obj = ResourceManager.GetObject("_1a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1b
        {
            get
            {
                object obj = ResourceManager.GetObject("_1b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1c
        {
            get
            {
                object obj = ResourceManager.GetObject("_1c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2
        {
            get
            {
                object obj = ResourceManager.GetObject("_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _22
        {
            get
            {
                object obj = ResourceManager.GetObject("_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _222
        {
            get
            {
                object obj = ResourceManager.GetObject("_222", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _250hz1
        {
            get
            {
                object obj = ResourceManager.GetObject("_250hz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _250hz2
        {
            get
            {
                object obj = ResourceManager.GetObject("_250hz2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _250hz3
        {
            get
            {
                object obj = ResourceManager.GetObject("_250hz3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2a
        {
            get
            {
                object obj = ResourceManager.GetObject("_2a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2b
        {
            get
            {
                object obj = ResourceManager.GetObject("_2b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2c
        {
            get
            {
                object obj = ResourceManager.GetObject("_2c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3
        {
            get
            {
                object obj = ResourceManager.GetObject("_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _32X32
        {
            get
            {
                object obj = ResourceManager.GetObject("_32X32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon _32X321
        {
            get
            {
                object obj = ResourceManager.GetObject("_32X321", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap _33
        {
            get
            {
                object obj = ResourceManager.GetObject("_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _333
        {
            get
            {
                object obj = ResourceManager.GetObject("_333", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3a
        {
            get
            {
                object obj = ResourceManager.GetObject("_3a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3b
        {
            get
            {
                object obj = ResourceManager.GetObject("_3b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3c
        {
            get
            {
                object obj = ResourceManager.GetObject("_3c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4
        {
            get
            {
                object obj = ResourceManager.GetObject("_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _44
        {
            get
            {
                object obj = ResourceManager.GetObject("_44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _444
        {
            get
            {
                object obj = ResourceManager.GetObject("_444", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("_48X48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon _48X481
        {
            get
            {
                object obj = ResourceManager.GetObject("_48X481", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4a
        {
            get
            {
                object obj = ResourceManager.GetObject("_4a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4b
        {
            get
            {
                object obj = ResourceManager.GetObject("_4b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4c
        {
            get
            {
                object obj = ResourceManager.GetObject("_4c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5
        {
            get
            {
                object obj = ResourceManager.GetObject("_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _500hz1
        {
            get
            {
                object obj = ResourceManager.GetObject("_500hz1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _500hz2
        {
            get
            {
                object obj = ResourceManager.GetObject("_500hz2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _500hz3
        {
            get
            {
                object obj = ResourceManager.GetObject("_500hz3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5a
        {
            get
            {
                object obj = ResourceManager.GetObject("_5a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5b
        {
            get
            {
                object obj = ResourceManager.GetObject("_5b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5c
        {
            get
            {
                object obj = ResourceManager.GetObject("_5c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6
        {
            get
            {
                object obj = ResourceManager.GetObject("_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6a
        {
            get
            {
                object obj = ResourceManager.GetObject("_6a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6b
        {
            get
            {
                object obj = ResourceManager.GetObject("_6b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6c
        {
            get
            {
                object obj = ResourceManager.GetObject("_6c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7
        {
            get
            {
                object obj = ResourceManager.GetObject("_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7a
        {
            get
            {
                object obj = ResourceManager.GetObject("_7a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7b
        {
            get
            {
                object obj = ResourceManager.GetObject("_7b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7c
        {
            get
            {
                object obj = ResourceManager.GetObject("_7c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8
        {
            get
            {
                object obj = ResourceManager.GetObject("_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8a
        {
            get
            {
                object obj = ResourceManager.GetObject("_8a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8b
        {
            get
            {
                object obj = ResourceManager.GetObject("_8b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8c
        {
            get
            {
                object obj = ResourceManager.GetObject("_8c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _9
        {
            get
            {
                object obj = ResourceManager.GetObject("_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _9a
        {
            get
            {
                object obj = ResourceManager.GetObject("_9a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _9b
        {
            get
            {
                object obj = ResourceManager.GetObject("_9b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _9c
        {
            get
            {
                object obj = ResourceManager.GetObject("_9c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _New
        {
            get
            {
                object obj = ResourceManager.GetObject("_New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AddDown
        {
            get
            {
                object obj = ResourceManager.GetObject("AddDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AddHover
        {
            get
            {
                object obj = ResourceManager.GetObject("AddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AddNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("AddNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap banzai
        {
            get
            {
                object obj = ResourceManager.GetObject("banzai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bendi
        {
            get
            {
                object obj = ResourceManager.GetObject("bendi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap raldanor_icon_c_04
        {
            get
            {
                object obj = ResourceManager.GetObject("raldanor_icon_c_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap raldanor_icon_c_05
        {
            get
            {
                object obj = ResourceManager.GetObject("raldanor_icon_c_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap raldanor_icon_c_08
        {
            get
            {
                object obj = ResourceManager.GetObject("raldanor_icon_c_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap raldanor_icon_c_08_1
        {
            get
            {
                object obj = ResourceManager.GetObject("raldanor_icon_c_08_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap raldanor_icon_c_08_2
        {
            get
            {
                object obj = ResourceManager.GetObject("raldanor_icon_c_08_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BOX
        {
            get
            {
                object obj = ResourceManager.GetObject("BOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btk41
        {
            get
            {
                object obj = ResourceManager.GetObject("btk41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAddDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAddDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAddHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAddHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAddNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAddNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAppDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAppDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAppHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAppHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnApplyDonw
        {
            get
            {
                object obj = ResourceManager.GetObject("btnApplyDonw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnApplyHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnApplyHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnApplyNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnApplyNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAppNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAppNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAppNoraml2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnAppNoraml2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBackDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBackDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBackHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBackHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBackNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnBackNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCancelDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCancelDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCancelHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCancelHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCancelNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCancelNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCloseHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCloseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCloseNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCloseNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCmdDowm
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCmdDowm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCmdHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCmdHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCmdNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCmdNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCopyDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCopyDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCopyHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCopyHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnCopyNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnCopyNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDefaulHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDefaulHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDefaultDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDefaultDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDefaultNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDefaultNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDelDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDelDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDelHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDelHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDelNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDelNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDownHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDownHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDownNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDownNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPI_1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPI_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPI_2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPI_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPI_3
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPI_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPIJ1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPIJ1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPIJ2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPIJ2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnDPIJ3
        {
            get
            {
                object obj = ResourceManager.GetObject("btnDPIJ3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnHelpDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnHelpDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnHelpHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnHelpHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnHelpNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnHelpNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnInput
        {
            get
            {
                object obj = ResourceManager.GetObject("btnInput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnInputDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnInputDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnInputHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnInputHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnInputNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnInputNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnk42
        {
            get
            {
                object obj = ResourceManager.GetObject("btnk42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnk43
        {
            get
            {
                object obj = ResourceManager.GetObject("btnk43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnk51
        {
            get
            {
                object obj = ResourceManager.GetObject("btnk51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnk52
        {
            get
            {
                object obj = ResourceManager.GetObject("btnk52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnk53
        {
            get
            {
                object obj = ResourceManager.GetObject("btnk53", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnLeft1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnLeft1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnLeft2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnLeft2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnLeft3
        {
            get
            {
                object obj = ResourceManager.GetObject("btnLeft3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnMacroHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMacroHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnMacroNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMacroNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnMinHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMinHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnMinNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnMinNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOKDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOKDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOKHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOKHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOKNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOKNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOutDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOutDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOutHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOutHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnOutNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnOutNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnResetDown
        {
            get
            {
                object obj = ResourceManager.GetObject("btnResetDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnResetHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnResetHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnResetNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("btnResetNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnright1
        {
            get
            {
                object obj = ResourceManager.GetObject("btnright1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnright2
        {
            get
            {
                object obj = ResourceManager.GetObject("btnright2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnright3
        {
            get
            {
                object obj = ResourceManager.GetObject("btnright3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnUpdateHover
        {
            get
            {
                object obj = ResourceManager.GetObject("btnUpdateHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnUpdateNormal
        {
            get
            {
                object obj = ResourceManager.GetObject("btnUpdateNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn上滚1
        {
            get
            {
                object obj = ResourceManager.GetObject("btn上滚1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn上滚2
        {
            get
            {
                object obj = ResourceManager.GetObject("btn上滚2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn上滚3
        {
            get
            {
                object obj = ResourceManager.GetObject("btn上滚3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn下滚1
        {
            get
            {
                object obj = ResourceManager.GetObject("btn下滚1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn下滚2
        {
            get
            {
                object obj = ResourceManager.GetObject("btn下滚2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btn下滚3
        {
            get
            {
                object obj = ResourceManager.GetObject("btn下滚3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Canvas
        {
            get
            {
                object obj = ResourceManager.GetObject("Canvas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickHover
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickIconDown
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickIconDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickIconHover
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickIconHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickIconNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickIconNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickNormals
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickNormals", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ClickTip
        {
            get
            {
                object obj = ResourceManager.GetObject("ClickTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close1
        {
            get
            {
                object obj = ResourceManager.GetObject("Close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close2
        {
            get
            {
                object obj = ResourceManager.GetObject("Close2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close3
        {
            get
            {
                object obj = ResourceManager.GetObject("Close3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CloseDown
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CloseHover
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CloseNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("CloseNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdDel
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdDel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdDelHover
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdDelHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdReset
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdReset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdResetHover
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdResetHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdSet
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CmdSetHover
        {
            get
            {
                object obj = ResourceManager.GetObject("CmdSetHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ComboBoxNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("ComboBoxNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ComboDown
        {
            get
            {
                object obj = ResourceManager.GetObject("ComboDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Down1
        {
            get
            {
                object obj = ResourceManager.GetObject("Down1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Down2
        {
            get
            {
                object obj = ResourceManager.GetObject("Down2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI_1
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI_11
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI_2
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI_21
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI2
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPIDown
        {
            get
            {
                object obj = ResourceManager.GetObject("DPIDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPIHover
        {
            get
            {
                object obj = ResourceManager.GetObject("DPIHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPINoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("DPINoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPITip
        {
            get
            {
                object obj = ResourceManager.GetObject("DPITip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI切换
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI切换", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI切换2
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI切换2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI切换3
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI切换3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI循环1
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI循环1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI循环2
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI循环2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI循环3
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI循环3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI默认1
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI默认1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI默认2
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI默认2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DPI默认3
        {
            get
            {
                object obj = ResourceManager.GetObject("DPI默认3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ESC
        {
            get
            {
                object obj = ResourceManager.GetObject("ESC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap G93PRO
        {
            get
            {
                object obj = ResourceManager.GetObject("G93PRO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap G93PROGH
        {
            get
            {
                object obj = ResourceManager.GetObject("G93PROGH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gengxin
        {
            get
            {
                object obj = ResourceManager.GetObject("gengxin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HeightIconDown
        {
            get
            {
                object obj = ResourceManager.GetObject("HeightIconDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HeightIconHover
        {
            get
            {
                object obj = ResourceManager.GetObject("HeightIconHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HeightIconNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("HeightIconNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HeightTip
        {
            get
            {
                object obj = ResourceManager.GetObject("HeightTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_005_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_005_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_005_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_005_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_005_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_005_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_005_sel2
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_005_sel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_005_sel3
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_005_sel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_006_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_006_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_006_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_006_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_006_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_006_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_007_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_007_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_007_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_007_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_007_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_007_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_008_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_008_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_008_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_008_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_008_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_008_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_009_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_009_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_009_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_009_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_009_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_009_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_010_act
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_010_act", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_010_act2
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_010_act2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_010_act3
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_010_act3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_010_new
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_010_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home_icon_010_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("home_icon_010_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HongClock
        {
            get
            {
                object obj = ResourceManager.GetObject("HongClock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HongDown
        {
            get
            {
                object obj = ResourceManager.GetObject("HongDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HongUp
        {
            get
            {
                object obj = ResourceManager.GetObject("HongUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HongUpNew
        {
            get
            {
                object obj = ResourceManager.GetObject("HongUpNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap JDown
        {
            get
            {
                object obj = ResourceManager.GetObject("JDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap JHover
        {
            get
            {
                object obj = ResourceManager.GetObject("JHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap JiaoDuTip
        {
            get
            {
                object obj = ResourceManager.GetObject("JiaoDuTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap JNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("JNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap K41
        {
            get
            {
                object obj = ResourceManager.GetObject("K41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap K42
        {
            get
            {
                object obj = ResourceManager.GetObject("K42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap K51
        {
            get
            {
                object obj = ResourceManager.GetObject("K51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap K52
        {
            get
            {
                object obj = ResourceManager.GetObject("K52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeyBoard
        {
            get
            {
                object obj = ResourceManager.GetObject("KeyBoard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeyBoarNew
        {
            get
            {
                object obj = ResourceManager.GetObject("KeyBoarNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeyImg
        {
            get
            {
                object obj = ResourceManager.GetObject("KeyImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap left1
        {
            get
            {
                object obj = ResourceManager.GetObject("left1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap left2
        {
            get
            {
                object obj = ResourceManager.GetObject("left2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap left3
        {
            get
            {
                object obj = ResourceManager.GetObject("left3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lightKHover
        {
            get
            {
                object obj = ResourceManager.GetObject("lightKHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lightKNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("lightKNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lightOHover
        {
            get
            {
                object obj = ResourceManager.GetObject("lightOHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lightONoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("lightONoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Line
        {
            get
            {
                object obj = ResourceManager.GetObject("Line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LinkOne
        {
            get
            {
                object obj = ResourceManager.GetObject("LinkOne", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LinkTwo
        {
            get
            {
                object obj = ResourceManager.GetObject("LinkTwo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListBoxBackgourndName
        {
            get
            {
                object obj = ResourceManager.GetObject("ListBoxBackgourndName", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListBoxBackground
        {
            get
            {
                object obj = ResourceManager.GetObject("ListBoxBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LittleBtn1
        {
            get
            {
                object obj = ResourceManager.GetObject("LittleBtn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LittleBtning1
        {
            get
            {
                object obj = ResourceManager.GetObject("LittleBtning1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LOGO灯
        {
            get
            {
                object obj = ResourceManager.GetObject("LOGO灯", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Macro1
        {
            get
            {
                object obj = ResourceManager.GetObject("Macro1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Macro2
        {
            get
            {
                object obj = ResourceManager.GetObject("Macro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Macro3
        {
            get
            {
                object obj = ResourceManager.GetObject("Macro3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap main2
        {
            get
            {
                object obj = ResourceManager.GetObject("main2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageMain
        {
            get
            {
                object obj = ResourceManager.GetObject("MessageMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MG630U_C
        {
            get
            {
                object obj = ResourceManager.GetObject("MG630U_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mid1
        {
            get
            {
                object obj = ResourceManager.GetObject("mid1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mid2
        {
            get
            {
                object obj = ResourceManager.GetObject("mid2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseCmdImg
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseCmdImg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseDown
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseHover
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseIconDown
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseIconDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseIconHover
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseIconHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseIconNew
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseIconNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseIconNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseIconNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseJdeIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseJdeIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MouseTip
        {
            get
            {
                object obj = ResourceManager.GetObject("MouseTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap navigation
        {
            get
            {
                object obj = ResourceManager.GetObject("navigation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NewMain
        {
            get
            {
                object obj = ResourceManager.GetObject("NewMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Nofind
        {
            get
            {
                object obj = ResourceManager.GetObject("Nofind", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NotFind
        {
            get
            {
                object obj = ResourceManager.GetObject("NotFind", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NotMain
        {
            get
            {
                object obj = ResourceManager.GetObject("NotMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap noun_1338903_cc
        {
            get
            {
                object obj = ResourceManager.GetObject("noun_1338903_cc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OK_New1
        {
            get
            {
                object obj = ResourceManager.GetObject("OK_New1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OK_New2
        {
            get
            {
                object obj = ResourceManager.GetObject("OK_New2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OK_New3
        {
            get
            {
                object obj = ResourceManager.GetObject("OK_New3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open1
        {
            get
            {
                object obj = ResourceManager.GetObject("Open1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open2
        {
            get
            {
                object obj = ResourceManager.GetObject("Open2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open3
        {
            get
            {
                object obj = ResourceManager.GetObject("Open3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap places
        {
            get
            {
                object obj = ResourceManager.GetObject("places", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileAdd1
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileAdd1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileAdd2
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileAdd2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileDel1
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileDel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileDel2
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileDel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileEdit1
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileEdit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileEdit2
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileEdit2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileOut1
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileOut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProfileOut2
        {
            get
            {
                object obj = ResourceManager.GetObject("ProfileOut2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ProgressBar
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgressBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PuDown
        {
            get
            {
                object obj = ResourceManager.GetObject("PuDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap right1
        {
            get
            {
                object obj = ResourceManager.GetObject("right1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap right2
        {
            get
            {
                object obj = ResourceManager.GetObject("right2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RollerTip
        {
            get
            {
                object obj = ResourceManager.GetObject("RollerTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("RPIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPIconDown
        {
            get
            {
                object obj = ResourceManager.GetObject("RPIconDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPIconHover
        {
            get
            {
                object obj = ResourceManager.GetObject("RPIconHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPIconNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("RPIconNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPSetting
        {
            get
            {
                object obj = ResourceManager.GetObject("RPSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RPTip
        {
            get
            {
                object obj = ResourceManager.GetObject("RPTip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RunDown
        {
            get
            {
                object obj = ResourceManager.GetObject("RunDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RunHover
        {
            get
            {
                object obj = ResourceManager.GetObject("RunHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RunNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("RunNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShowDown
        {
            get
            {
                object obj = ResourceManager.GetObject("ShowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShowHover
        {
            get
            {
                object obj = ResourceManager.GetObject("ShowHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShowImageButton
        {
            get
            {
                object obj = ResourceManager.GetObject("ShowImageButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShowNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("ShowNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SwitchDown
        {
            get
            {
                object obj = ResourceManager.GetObject("SwitchDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SwitchHover
        {
            get
            {
                object obj = ResourceManager.GetObject("SwitchHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SwitchNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("SwitchNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tab
        {
            get
            {
                object obj = ResourceManager.GetObject("Tab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap taskForm1
        {
            get
            {
                object obj = ResourceManager.GetObject("taskForm1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tick_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("Tick_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tick_green1
        {
            get
            {
                object obj = ResourceManager.GetObject("Tick_green1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Tick_red
        {
            get
            {
                object obj = ResourceManager.GetObject("Tick_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap up1
        {
            get
            {
                object obj = ResourceManager.GetObject("up1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap up2
        {
            get
            {
                object obj = ResourceManager.GetObject("up2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UpIconDown
        {
            get
            {
                object obj = ResourceManager.GetObject("UpIconDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UpIconHover
        {
            get
            {
                object obj = ResourceManager.GetObject("UpIconHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UpIconNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("UpIconNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WhellDown
        {
            get
            {
                object obj = ResourceManager.GetObject("WhellDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WhellHover
        {
            get
            {
                object obj = ResourceManager.GetObject("WhellHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WhellNoraml
        {
            get
            {
                object obj = ResourceManager.GetObject("WhellNoraml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap XX
        {
            get
            {
                object obj = ResourceManager.GetObject("XX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zdyn_icon_015_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("zdyn_icon_015_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zdyn_icon_015_pre
        {
            get
            {
                object obj = ResourceManager.GetObject("zdyn_icon_015_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zdyn_icon_015_sel
        {
            get
            {
                object obj = ResourceManager.GetObject("zdyn_icon_015_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 三角形1
        {
            get
            {
                object obj = ResourceManager.GetObject("三角形1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 三角形2
        {
            get
            {
                object obj = ResourceManager.GetObject("三角形2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 三连击热键1
        {
            get
            {
                object obj = ResourceManager.GetObject("三连击热键1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 三连击热键2
        {
            get
            {
                object obj = ResourceManager.GetObject("三连击热键2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 三连击热键3
        {
            get
            {
                object obj = ResourceManager.GetObject("三连击热键3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上一首1
        {
            get
            {
                object obj = ResourceManager.GetObject("上一首1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上一首2
        {
            get
            {
                object obj = ResourceManager.GetObject("上一首2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上一首3
        {
            get
            {
                object obj = ResourceManager.GetObject("上一首3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上滚1
        {
            get
            {
                object obj = ResourceManager.GetObject("上滚1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上滚2
        {
            get
            {
                object obj = ResourceManager.GetObject("上滚2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 上滚3
        {
            get
            {
                object obj = ResourceManager.GetObject("上滚3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下一首1
        {
            get
            {
                object obj = ResourceManager.GetObject("下一首1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下一首2
        {
            get
            {
                object obj = ResourceManager.GetObject("下一首2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下一首3
        {
            get
            {
                object obj = ResourceManager.GetObject("下一首3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下滚1
        {
            get
            {
                object obj = ResourceManager.GetObject("下滚1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下滚2
        {
            get
            {
                object obj = ResourceManager.GetObject("下滚2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 下滚3
        {
            get
            {
                object obj = ResourceManager.GetObject("下滚3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中键1
        {
            get
            {
                object obj = ResourceManager.GetObject("中键1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中键2
        {
            get
            {
                object obj = ResourceManager.GetObject("中键2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中键3
        {
            get
            {
                object obj = ResourceManager.GetObject("中键3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中间1
        {
            get
            {
                object obj = ResourceManager.GetObject("中间1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中间2
        {
            get
            {
                object obj = ResourceManager.GetObject("中间2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 中间3
        {
            get
            {
                object obj = ResourceManager.GetObject("中间3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 交换窗口默认
        {
            get
            {
                object obj = ResourceManager.GetObject("交换窗口默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 交换窗口鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("交换窗口鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 交换窗口鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("交换窗口鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存默认
        {
            get
            {
                object obj = ResourceManager.GetObject("保存默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("保存鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 保存鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("保存鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 停止1
        {
            get
            {
                object obj = ResourceManager.GetObject("停止1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 停止2
        {
            get
            {
                object obj = ResourceManager.GetObject("停止2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 停止3
        {
            get
            {
                object obj = ResourceManager.GetObject("停止3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 全选默认
        {
            get
            {
                object obj = ResourceManager.GetObject("全选默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 全选鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("全选鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 全选鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("全选鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭窗口默认
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭窗口默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭窗口鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭窗口鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭窗口鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭窗口鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭虚拟桌面1
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭虚拟桌面1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭虚拟桌面2
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭虚拟桌面2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 关闭虚拟桌面3
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭虚拟桌面3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 删除默认
        {
            get
            {
                object obj = ResourceManager.GetObject("删除默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 删除鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("删除鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 删除鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("删除鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 前进1
        {
            get
            {
                object obj = ResourceManager.GetObject("前进1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 前进2
        {
            get
            {
                object obj = ResourceManager.GetObject("前进2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 前进3
        {
            get
            {
                object obj = ResourceManager.GetObject("前进3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 剪切默认
        {
            get
            {
                object obj = ResourceManager.GetObject("剪切默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 剪切鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("剪切鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 剪切鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("剪切鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 升级框按钮_常态
        {
            get
            {
                object obj = ResourceManager.GetObject("升级框按钮_常态", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 升级框按钮_指向
        {
            get
            {
                object obj = ResourceManager.GetObject("升级框按钮_指向", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 升级框按钮_点击
        {
            get
            {
                object obj = ResourceManager.GetObject("升级框按钮_点击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 双击设置
        {
            get
            {
                object obj = ResourceManager.GetObject("双击设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 取消升级按钮_常态
        {
            get
            {
                object obj = ResourceManager.GetObject("取消升级按钮_常态", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 取消升级按钮_指向
        {
            get
            {
                object obj = ResourceManager.GetObject("取消升级按钮_指向", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 取消升级按钮_点击
        {
            get
            {
                object obj = ResourceManager.GetObject("取消升级按钮_点击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 右键1
        {
            get
            {
                object obj = ResourceManager.GetObject("右键1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 右键2
        {
            get
            {
                object obj = ResourceManager.GetObject("右键2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 右键3
        {
            get
            {
                object obj = ResourceManager.GetObject("右键3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 后退1
        {
            get
            {
                object obj = ResourceManager.GetObject("后退1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 后退2
        {
            get
            {
                object obj = ResourceManager.GetObject("后退2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 后退3
        {
            get
            {
                object obj = ResourceManager.GetObject("后退3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 图层_7
        {
            get
            {
                object obj = ResourceManager.GetObject("图层_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 图层_8
        {
            get
            {
                object obj = ResourceManager.GetObject("图层_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 图层_8HG
        {
            get
            {
                object obj = ResourceManager.GetObject("图层_8HG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 圆角矩形_6_拷贝_3
        {
            get
            {
                object obj = ResourceManager.GetObject("圆角矩形_6_拷贝_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 复制默认
        {
            get
            {
                object obj = ResourceManager.GetObject("复制默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 复制鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("复制鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 复制鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("复制鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 多媒体播放器1
        {
            get
            {
                object obj = ResourceManager.GetObject("多媒体播放器1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 多媒体播放器2
        {
            get
            {
                object obj = ResourceManager.GetObject("多媒体播放器2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 多媒体播放器3
        {
            get
            {
                object obj = ResourceManager.GetObject("多媒体播放器3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 大框1
        {
            get
            {
                object obj = ResourceManager.GetObject("大框1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 大框2
        {
            get
            {
                object obj = ResourceManager.GetObject("大框2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 大框3
        {
            get
            {
                object obj = ResourceManager.GetObject("大框3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 大色板
        {
            get
            {
                object obj = ResourceManager.GetObject("大色板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键1
        {
            get
            {
                object obj = ResourceManager.GetObject("左键1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键2
        {
            get
            {
                object obj = ResourceManager.GetObject("左键2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键3
        {
            get
            {
                object obj = ResourceManager.GetObject("左键3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键锁定1
        {
            get
            {
                object obj = ResourceManager.GetObject("左键锁定1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键锁定2
        {
            get
            {
                object obj = ResourceManager.GetObject("左键锁定2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 左键锁定3
        {
            get
            {
                object obj = ResourceManager.GetObject("左键锁定3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 开启
        {
            get
            {
                object obj = ResourceManager.GetObject("开启", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 开启1
        {
            get
            {
                object obj = ResourceManager.GetObject("开启1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 形状_18_拷贝_11
        {
            get
            {
                object obj = ResourceManager.GetObject("形状_18_拷贝_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 我的电脑1
        {
            get
            {
                object obj = ResourceManager.GetObject("我的电脑1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 我的电脑2
        {
            get
            {
                object obj = ResourceManager.GetObject("我的电脑2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 我的电脑3
        {
            get
            {
                object obj = ResourceManager.GetObject("我的电脑3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印默认
        {
            get
            {
                object obj = ResourceManager.GetObject("打印默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("打印鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 打印鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("打印鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 报告率
        {
            get
            {
                object obj = ResourceManager.GetObject("报告率", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 拖动按钮
        {
            get
            {
                object obj = ResourceManager.GetObject("拖动按钮", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 指针设置
        {
            get
            {
                object obj = ResourceManager.GetObject("指针设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 搜索默认
        {
            get
            {
                object obj = ResourceManager.GetObject("搜索默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 搜索鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("搜索鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 搜索鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("搜索鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 撤销默认
        {
            get
            {
                object obj = ResourceManager.GetObject("撤销默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 撤销鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("撤销鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 撤销鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("撤销鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 播放_暂停1
        {
            get
            {
                object obj = ResourceManager.GetObject("播放_暂停1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 播放_暂停2
        {
            get
            {
                object obj = ResourceManager.GetObject("播放_暂停2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 播放_暂停3
        {
            get
            {
                object obj = ResourceManager.GetObject("播放_暂停3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 放大默认
        {
            get
            {
                object obj = ResourceManager.GetObject("放大默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 放大鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("放大鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 放大鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("放大鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 放大鼠标点击
        {
            get
            {
                object obj = ResourceManager.GetObject("放大鼠标点击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 新建默认
        {
            get
            {
                object obj = ResourceManager.GetObject("新建默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 新建鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("新建鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 新建鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("新建鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示桌面默认
        {
            get
            {
                object obj = ResourceManager.GetObject("显示桌面默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示桌面鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("显示桌面鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 显示桌面鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("显示桌面鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 本地
        {
            get
            {
                object obj = ResourceManager.GetObject("本地", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 本地_ICON_OK
        {
            get
            {
                object obj = ResourceManager.GetObject("本地_ICON_OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 椭圆_5
        {
            get
            {
                object obj = ResourceManager.GetObject("椭圆_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器上一标签默认
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器上一标签默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器上一标签鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器上一标签鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器上一标签鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器上一标签鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器下一标签默认
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器下一标签默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器下一标签鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器下一标签鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 浏览器下一标签鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("浏览器下一标签鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 添加虚拟桌面1
        {
            get
            {
                object obj = ResourceManager.GetObject("添加虚拟桌面1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 添加虚拟桌面2
        {
            get
            {
                object obj = ResourceManager.GetObject("添加虚拟桌面2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 添加虚拟桌面3
        {
            get
            {
                object obj = ResourceManager.GetObject("添加虚拟桌面3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮右移1
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮右移1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮右移2
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮右移2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮右移3
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮右移3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮左移1
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮左移1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮左移2
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮左移2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮左移3
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮左移3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮灯
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮灯", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 滚轮设置
        {
            get
            {
                object obj = ResourceManager.GetObject("滚轮设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 灯光控制选项
        {
            get
            {
                object obj = ResourceManager.GetObject("灯光控制选项", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 电子邮件1
        {
            get
            {
                object obj = ResourceManager.GetObject("电子邮件1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 电子邮件2
        {
            get
            {
                object obj = ResourceManager.GetObject("电子邮件2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 电子邮件3
        {
            get
            {
                object obj = ResourceManager.GetObject("电子邮件3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 直线修正
        {
            get
            {
                object obj = ResourceManager.GetObject("直线修正", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最大化默认
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最大化默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最大化鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最大化鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最大化鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最大化鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最小化默认
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最小化默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最小化鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最小化鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 窗口最小化鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("窗口最小化鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粘贴默认
        {
            get
            {
                object obj = ResourceManager.GetObject("粘贴默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粘贴鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("粘贴鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 粘贴鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("粘贴鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 组_2
        {
            get
            {
                object obj = ResourceManager.GetObject("组_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 组_3
        {
            get
            {
                object obj = ResourceManager.GetObject("组_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 组_5
        {
            get
            {
                object obj = ResourceManager.GetObject("组_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 绝地求生
        {
            get
            {
                object obj = ResourceManager.GetObject("绝地求生", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 绿框
        {
            get
            {
                object obj = ResourceManager.GetObject("绿框", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 缩小默认
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 缩小鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 网络浏览器1
        {
            get
            {
                object obj = ResourceManager.GetObject("网络浏览器1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 网络浏览器2
        {
            get
            {
                object obj = ResourceManager.GetObject("网络浏览器2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 网络浏览器3
        {
            get
            {
                object obj = ResourceManager.GetObject("网络浏览器3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自定义命令最新_英文PRO
        {
            get
            {
                object obj = ResourceManager.GetObject("自定义命令最新_英文PRO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自定义命令最新_英文PRO2
        {
            get
            {
                object obj = ResourceManager.GetObject("自定义命令最新_英文PRO2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 自定义命令最新_英文PRO3
        {
            get
            {
                object obj = ResourceManager.GetObject("自定义命令最新_英文PRO3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 计算器1
        {
            get
            {
                object obj = ResourceManager.GetObject("计算器1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 计算器2
        {
            get
            {
                object obj = ResourceManager.GetObject("计算器2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 计算器3
        {
            get
            {
                object obj = ResourceManager.GetObject("计算器3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 资源管理器默认
        {
            get
            {
                object obj = ResourceManager.GetObject("资源管理器默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 资源管理器鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("资源管理器鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 资源管理器鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("资源管理器鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 运行默认
        {
            get
            {
                object obj = ResourceManager.GetObject("运行默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 运行鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("运行鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 运行鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("运行鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 锁屏1
        {
            get
            {
                object obj = ResourceManager.GetObject("锁屏1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 锁屏2
        {
            get
            {
                object obj = ResourceManager.GetObject("锁屏2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 锁屏3
        {
            get
            {
                object obj = ResourceManager.GetObject("锁屏3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 静音1
        {
            get
            {
                object obj = ResourceManager.GetObject("静音1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 静音2
        {
            get
            {
                object obj = ResourceManager.GetObject("静音2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 静音3
        {
            get
            {
                object obj = ResourceManager.GetObject("静音3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 静默高度
        {
            get
            {
                object obj = ResourceManager.GetObject("静默高度", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量减1
        {
            get
            {
                object obj = ResourceManager.GetObject("音量减1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量减2
        {
            get
            {
                object obj = ResourceManager.GetObject("音量减2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量减3
        {
            get
            {
                object obj = ResourceManager.GetObject("音量减3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量加1
        {
            get
            {
                object obj = ResourceManager.GetObject("音量加1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量加2
        {
            get
            {
                object obj = ResourceManager.GetObject("音量加2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 音量加3
        {
            get
            {
                object obj = ResourceManager.GetObject("音量加3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 黑框1
        {
            get
            {
                object obj = ResourceManager.GetObject("黑框1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 默认缩放比例默认
        {
            get
            {
                object obj = ResourceManager.GetObject("默认缩放比例默认", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 默认缩放比例鼠标单击
        {
            get
            {
                object obj = ResourceManager.GetObject("默认缩放比例鼠标单击", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 默认缩放比例鼠标悬停
        {
            get
            {
                object obj = ResourceManager.GetObject("默认缩放比例鼠标悬停", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
