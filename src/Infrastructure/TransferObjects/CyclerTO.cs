using System.ComponentModel;

namespace Ident.Infrastructure.TransferObjects
{
    /// <summary>
    /// A cycler at a position of this workstation. A rename is notified, because the cycler status
    /// renames the cycler it shows.
    /// </summary>
    public class CyclerTO : INotifyPropertyChanged
    {
        private string cyclerName;

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the instrument.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the name the user gave the cycler.
        /// </summary>
        public string CyclerName
        {
            get
            {
                return this.cyclerName;
            }

            set
            {
                this.cyclerName = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CyclerName"));
            }
        }
    }
}
