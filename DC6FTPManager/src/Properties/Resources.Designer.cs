namespace DC6FTPManager.Properties
{
    /// <summary>The program's images (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("DC6FTPManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap ftphelp
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ftphelp"); }
        }

        internal static System.Drawing.Bitmap disconnect
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disconnect"); }
        }

        internal static System.Drawing.Bitmap connect
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connect"); }
        }

        internal static System.Drawing.Bitmap Recorder
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Recorder"); }
        }

        internal static System.Drawing.Bitmap PC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PC"); }
        }

        internal static System.Drawing.Bitmap upload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upload"); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static System.Drawing.Bitmap download
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("download"); }
        }
    }
}
