/*
 * Builds the fixed text models for the three-step vet visit claim tracker. The first method gives
 * the view shown before submission. The second gives the view after submission, with the first
 * step marked done. Both return a new ProgressTrackerModel on each call, so a caller may change
 * its copy without touching others. The second and third items hold the same content in both
 * methods, and the download link appears twice. An edit to the steps or the link must therefore be
 * made in both methods to keep the two views consistent.
 */
using CaltaZo.Mobile.Controls.Claims.Models;

namespace CaltaZo.Mobile.Services.Api.VetVisits
{
    public class VetVisitsProgressService : IVetVisitsProgressService
    {
         /// <summary>
         /// IsFinalItem is false here, and the first step is fully populated. It lists the
         /// requirement lines, the documents to upload, the form download, and a note that
         /// documents may be uploaded later.
         /// </summary>
         public ProgressTrackerModel GetVetVisitProgressTrackerModel()
        {
            // NumberOfSteps is 3, matching the three items set here. Adding or removing an item
            // means changing that count too.
            return new ProgressTrackerModel
            {
                IsFinalItem = false,
                FirstItem = new ExpanderItemModel
                {
                    Image = "icon_vehicle_submit_claim",
                    Header = "Submit your claim",
                    Body = "Complete all the necessary information with regards to the vet visit",
                    RequirementsHeader = "You'll need to:",
                    RequirementsOne = "Provide Information about the treatment your pet has received",
                    RequiredDocsHeader = "Upload the following documents:",
                    RequiredDocsOne = "Invoice and proof of payment receipt",
                    RequiredDocsTwo = "Pet claims form filled out and stamped by your vet",
                    RequiredDocsDownloadText = "Download pet claims form",
                    RequiredDocsDownloadUrl = "https://www.insurer.example/documents/pet/pet-claims-form.pdf",
                    RequiredNotDocsAvailableNormal = "You can upload them later via the claims tracker.",
                    RequiredDocsNotAvailableBold = "*Don't have these documents available right now?",
                },
                NumberOfSteps = (decimal)3,
                SecondItem = new BasicProgressItemModel
                {
                    Image = "icon_vehicle_claim_auth",
                    Header = "Claim authorisation",
                    Body = "Once your claim is submitted, we'll send you notifications about the status of your claim"
                },
                ThirdItem = new BasicProgressItemModel
                {
                    Image = "icon_vehicle_claim_finalisation",
                    Header = "Claim finalisation",
                    Body = "This will be the end of the claims process"
                }
            };
        }   
        
        /// <summary>
        /// IsFinalItem is true, and the first step shows a green tick icon. Only the body, the two
        /// document lines and the download fields are set. The requirement lines and the
        /// upload-later note are left unset.
        /// </summary>
        public ProgressTrackerModel GetFinishedVetVisitProgressTrackerModel()
        {
            // Its second and third items mirror those in GetVetVisitProgressTrackerModel.
            return new ProgressTrackerModel
            {
                IsFinalItem = true,
                FirstItem = new ExpanderItemModel
                {
                    Image = "icon_green_tick",
                    Header = "Submit your claim",
                    Body = "If you have not uploaded any documents, you can submit the following via the claims tracker:",
                    RequiredDocsOne = "Invoice and proof of payment",
                    RequiredDocsTwo = "Pet claims form",
                    RequiredDocsDownloadText = "Download pet claims form",
                    RequiredDocsDownloadUrl = "https://www.insurer.example/documents/pet/pet-claims-form.pdf",
                },
                NumberOfSteps = (decimal)3,
                SecondItem = new BasicProgressItemModel
                {
                    Image = "icon_vehicle_claim_auth",
                    Header = "Claim authorisation",
                    Body = "Once your claim is submitted, We'll send you notifications about the status of your claim"
                },
                ThirdItem = new BasicProgressItemModel
                {
                    Image = "icon_vehicle_claim_finalisation",
                    Header = "Claim finalisation",
                    Body = "This will be the end of the claims process"
                }
            };
        }
    }
}
