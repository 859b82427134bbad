/*
 * Holds one claim's assessment with its sections, and re-raises section status changes as its own
 * event. Assigning Sections hooks each section's PropertyChanged. When a section's Status changes,
 * OnSectionChangedOrSomething raises SectionUpdatedOrSomething with that section in
 * SectionUpdatedEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public sealed class Assessment
    {
        public int AssessmentId { get; set; }

        public string ClaimNumber { get; set; }

        public AssessmentStatus Status { get; set; }

        private List<Section> _sections;

        public List<Section> Sections
        {
            get { return _sections; }
            set
            {
                _sections = value;
                // Only sections in the list passed to this setter are hooked; sections added to
                // the list later raise nothing here.
                foreach (var section in _sections)
                {
                    section.PropertyChanged += (sender, param) =>
                    {
                        if (param.PropertyName == nameof(Section.Status))
                        {
                            OnSectionChangedOrSomething(section);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// NotMapped keeps Entity Framework from storing this flag as a column.
        /// </summary>
        [NotMapped]
        public bool ShouldSave { get; set; }

        public enum AssessmentStatus
        {
            New,
            Started,
            Completed,
        }

        public delegate void SectionChangedEventHandler(object sender, SectionUpdatedEventArgs args);
        public event SectionChangedEventHandler SectionUpdatedOrSomething;
        void OnSectionChangedOrSomething(Section section)
        {
            SectionUpdatedOrSomething?.Invoke(this, new SectionUpdatedEventArgs(section));
        }

        public class SectionUpdatedEventArgs : EventArgs
        {
            public Section Section { get; private set; }

            public SectionUpdatedEventArgs(Section section)
            {
                this.Section = section;
            }
        }
    }
}
