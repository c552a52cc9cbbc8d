/*
 * Represents one launchable function within an application category, holding its ids, title,
 * tooltip, optional images and a default flag. Run raises the OnRun event, so a subscribed handler
 * performs the actual work. The constructor sets only the ids, title and tooltip, so the images
 * stay null and IsDefault stays false until they are assigned.
 */
using System;


namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public class ApplicationCategoryFunction
    {
        private Guid _ApplicationCategoryId;
        private Guid _FunctionId;
        private string _Name;
        private string _Description;
        private System.Drawing.Image _SmallImage;
        private System.Drawing.Image _largeImage;
        private System.Drawing.Image _ToolTipImage;
        private bool _IsDefault;

        public ApplicationCategoryFunction(Guid functionId, Guid categoryId, string title, string toolTip)
        {
            ApplicationCategoryId = categoryId;
            FunctionId = functionId;
            ToolTip = toolTip;
            Title = title;

        }



        public Guid ApplicationCategoryId
        {
            get { return _ApplicationCategoryId; }
            set { _ApplicationCategoryId = value; }
        }


        public Guid FunctionId
        {
            get { return _FunctionId; }
            set { _FunctionId = value; }
        }


        /// <summary>
        /// Backed by _Name, which the constructor fills from the title argument.
        /// </summary>
        public string Title
        {
            get { return _Name; }
            set { _Name = value; }
        }


        /// <summary>
        /// Backed by _Description, which the constructor fills from the toolTip argument.
        /// </summary>
        public string ToolTip
        {
            get { return _Description; }
            set { _Description = value; }
        }


        public System.Drawing.Image SmallImage
        {
            get { return _SmallImage; }
            set { _SmallImage = value; }
        }


        public System.Drawing.Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; }
        }


        public System.Drawing.Image ToolTipImage
        {
            get { return _ToolTipImage; }
            set { _ToolTipImage = value; }
        }


        /// <summary>
        /// Raises OnRun with this function as sender and a new empty EventArgs. If no handler is
        /// subscribed, the call does nothing, so an unwired function fails silently.
        /// </summary>
        public void Run()
        {
            if (OnRun != null)
            {
                OnRun(this, new EventArgs());
            }
        }

        public event EventHandler OnRun;

        /// <summary>
        /// The constructor leaves this false, so it stays false unless a caller marks this function
        /// as the category's default.
        /// </summary>
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }
}
}
