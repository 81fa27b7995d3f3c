using System.ComponentModel;

namespace GALVETIX.Swift.CPS.Rules
{/// <summary>
 /// Class Node
 /// </summary>
 /// 
    public class Node : INotifyPropertyChanged
    {
        /// <summary>
        /// The title of the node.
        /// </summary>
        private string _title;

        /// <summary>
        /// The hidden title of the node
        /// </summary>
        private string _titleHide;

        /// <summary>
        /// The node selected or not.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Initializes a new instance of the Node class.
        /// </summary>
        /// <param name="title">Title of the node.</param>
        /// <param name="hide">The hide id of the node.</param>
        public Node(string title, string hide)
        {
            // The title is what the user sees and what marks the "All" entry. The hidden title is
            // the ItemsSource key the selection is matched and stored by.
            Title = title;
            TitleHidden = hide;
        }

        /// <summary>
        /// Gets or sets the Title of the node.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }

            set
            {
                _title = value;
                this.NotifyPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets the hidden Title of the node.
        /// </summary>
        public string TitleHidden
        {
            get
            {
                return _titleHide;
            }

            set
            {
                _titleHide = value;
                this.NotifyPropertyChanged("TitleHidden");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the node is selected or not.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                // Notifies even when the value is unchanged. Ticks set in code go through here, so
                // the bound CheckBox shows them.
                _isSelected = value;
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Event for property change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
