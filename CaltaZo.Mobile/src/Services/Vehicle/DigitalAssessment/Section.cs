using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    /// <summary>
    /// One photo section of a digital vehicle assessment (for example "Front"), with the photos
    /// asked for in its questions. Stored with EF Core; Status changes are raised so the assessment
    /// and the dashboard cards can follow its upload.
    /// </summary>
    public class Section : INotifyPropertyChanged
    {
        private SectionStatus _status = SectionStatus.NotStarted;

        public int SectionId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The section's name in analytics events.
        /// </summary>
        public string AnalyticsName { get; set; }

        public string Icon { get; set; }

        public Group Group { get; set; }

        public SectionStatus Status
        {
            get => _status;
            set
            {
                _status = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Where the photos were taken; sent with the upload.
        /// </summary>
        public Location Location { get; set; }

        public int NumberOfFailedUploadAttempts { get; set; }

        public ObservableRangeCollection<Question> Questions { get; set; } = new ObservableRangeCollection<Question>();

        public Assessment Assessment { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
