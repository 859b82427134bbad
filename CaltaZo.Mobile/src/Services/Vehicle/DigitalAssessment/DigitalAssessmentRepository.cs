/*
 * Loads and saves assessments through the context held by the generic repository base.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using CaltaZo.Mobile.Services.Database;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public class DigitalAssessmentRepository : GenericRepository<Assessment>
    {
        public DigitalAssessmentRepository(AssessmentContext context) : base(context)
        {
        }

        public virtual Assessment GetAssessmentByClaimNumber(string claimNumber)
        {
            // Eager-loads the sections and their questions, and returns null when no assessment
            // has the claim number.
            return _context.Assessments.Include(a => a.Sections)
                            .ThenInclude(s => s.Questions)
                            .FirstOrDefault(x => x.ClaimNumber == claimNumber);
        }

        public async Task SaveChangesAsync() => await _context.SaveChangesAsync();

        /// <summary>
        /// Only marks the section as modified in the context; nothing is written until
        /// SaveChangesAsync runs.
        /// </summary>
        public void UpdateSection(Section section) => _context.Update(section);
    }
}
