using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using CaltaZo.Mobile.Controls.FileUploadControl;
using Xamarin.CommunityToolkit.ObjectModel;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    /// <summary>
    /// One photo asked for in a section. Paths (the photos taken) and Points (what the photo must
    /// show) are stored as JSON in PathsJson and PointsJson; Files are the photos as shown.
    /// </summary>
    public class Question
    {
        public int QuestionId { get; set; }

        /// <summary>
        /// Position in the section, from 1.
        /// </summary>
        public int Number { get; set; }

        public string Title { get; set; }

        public string BodyText { get; set; }

        public string ExampleUrl { get; set; }

        /// <summary>
        /// The category the photos are uploaded under.
        /// </summary>
        public string UploadCategory { get; set; }

        [NotMapped]
        public ObservableRangeCollection<string> Paths { get; set; } = new ObservableRangeCollection<string>();

        public string PathsJson { get; set; }

        [NotMapped]
        public List<string> Points { get; set; } = new List<string>();

        public string PointsJson { get; set; }

        [NotMapped]
        public ObservableRangeCollection<FileData> Files { get; set; } = new ObservableRangeCollection<FileData>();

        public Section Section { get; set; }
    }
}
