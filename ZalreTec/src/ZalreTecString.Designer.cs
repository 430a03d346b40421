namespace ZalreTec
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class ZalreTecString
    {
        // Methods
        internal ZalreTecString()
        {
        }

        // Properties
        internal static string CreateNewDataFilePrompt
        {
            get
            {
                return ResourceManager.GetString("CreateNewDataFilePrompt", resourceCulture);
            }
        }

        internal static string NoNotes
        {
            get
            {
                return ResourceManager.GetString("NoNotes", resourceCulture);
            }
        }

        internal static string NoUpdatePrompt
        {
            get
            {
                return ResourceManager.GetString("NoUpdatePrompt", resourceCulture);
            }
        }

        internal static string NoUpdatePromptCaption
        {
            get
            {
                return ResourceManager.GetString("NoUpdatePromptCaption", resourceCulture);
            }
        }

        internal static string UpdateCheckFailurePrompt
        {
            get
            {
                return ResourceManager.GetString("UpdateCheckFailurePrompt", resourceCulture);
            }
        }

        internal static string UpdatePrompt
        {
            get
            {
                return ResourceManager.GetString("UpdatePrompt", resourceCulture);
            }
        }

        internal static string UpdatePromptCaption
        {
            get
            {
                return ResourceManager.GetString("UpdatePromptCaption", resourceCulture);
            }
        }

        // Fields
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ZalreTec.ZalreTecString", typeof(ZalreTecString).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
