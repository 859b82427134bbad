/*
 * Keeps vehicle assessments in a local repository, fetching from the remote API only when no local
 * copy is found, and uploads photo files for sections marked ready for upload on a background
 * thread. Question path and point lists are stored as JSON strings: SerializeQuestions writes them
 * before each save and GetAssessmentByClaimNumber parses them back after each load. A static
 * semaphore serialises repository access between callers and the upload thread. A static queue
 * hands sections from SaveAssessment to that thread. Failed uploads are recorded on the section
 * and requeued until the attempt count passes three.
 */
using Serilog;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Vehicle.Assessment;
using Refit;
using System.Text.Json;
using Xamarin.CommunityToolkit.ObjectModel;
using CaltaZo.Mobile.Controls.FileUploadControl;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    public class DigitalVehicleAssessmentService
    {
        private readonly IDigitalVehicleAssessment _digitalVehicleAssessment;
        private readonly DigitalAssessmentRepository _digitalAssessmentRepository;
        /// <summary>
        /// Static, so every service instance and the upload thread share one lock on the
        /// repository; a count of 1 allows one holder at a time.
        /// </summary>
        private static readonly SemaphoreSlim s_mutex = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Sections waiting for upload, shared across instances; filled by SaveAssessment and
        /// HandleFailedUpload and drained by CheckAndUploadEnqueuedSections.
        /// </summary>
        private static readonly ConcurrentQueue<Section> s_queue = new ConcurrentQueue<Section>();
        private Thread _uploadThread;

        public DigitalVehicleAssessmentService(IDigitalVehicleAssessment digitalVehicleAssessment,
            DigitalAssessmentRepository digitalAssessmentRepository)
        {
            _digitalVehicleAssessment = digitalVehicleAssessment;
            _digitalAssessmentRepository = digitalAssessmentRepository;
            // Created but not started, so IsAlive is false and the first SaveAssessment with ready
            // sections starts a fresh thread.
            _uploadThread = new Thread(CheckAndUploadEnqueuedSections);
        }

        public async Task<Assessment> GetVehicleAssessment(string claimNumber, string riskKey)
        {
            Assessment assessment = null;
            // The lock covers only the local read; the remote fetch below runs without it, and
            // SaveAssessment takes it again on its own.
            await s_mutex.WaitAsync();
            try
            {
                assessment = GetAssessmentByClaimNumber(claimNumber);
            }
            catch (Exception e)
            {
                Log.Error(e, "Reading from database failed {@Error}", e);
            }

            s_mutex.Release();
            // A local copy wins; the API is called only when the repository returned nothing or
            // the read threw.
            if (assessment != null) return assessment;

            assessment = await _digitalVehicleAssessment.GetVehicleAssessment(claimNumber, riskKey);

            if (assessment != null)
            {
                // Stores the fetched assessment so later calls find it locally; its AssessmentId
                // decides between Add and Update in SaveAssessment.
                await SaveAssessment(assessment);
            }
            return assessment;
        }

        /// <summary>
        /// Loads an assessment and rebuilds the in-memory question data that the repository keeps
        /// as JSON, the reverse of SerializeQuestions; both callers hold s_mutex while it runs.
        /// </summary>
        private Assessment GetAssessmentByClaimNumber(string claimNumber)
        {
            var assessment = _digitalAssessmentRepository.GetAssessmentByClaimNumber(claimNumber);

            if (assessment != null)
            {
                foreach (var section in assessment.Sections)
                {
                    foreach (var question in section.Questions)
                    {
                        question.Paths = JsonSerializer.Deserialize<ObservableRangeCollection<string>>(question.PathsJson);
                        question.Points = JsonSerializer.Deserialize<List<string>>(question.PointsJson);
                        // File entries are derived from the paths alone, as file name plus full
                        // path.
                        question.Files.ReplaceRange(GetFilesForPaths(question.Paths));
                    }

                    // Restores question order from the Number values that SerializeQuestions
                    // assigned before saving.
                    section.Questions = new ObservableRangeCollection<Question>(section.Questions.OrderBy(x => x.Number));
                }
            }

            return assessment;
        }

        /// <summary>
        /// Numbers questions from 1 within each section, e.g. a section with three questions gets
        /// 1, 2, 3, and copies Paths and Points into their JSON fields; a null list leaves the
        /// existing JSON untouched.
        /// </summary>
        private Assessment SerializeQuestions(Assessment assessment)
        {
            foreach (var section in assessment.Sections)
            {
                var count = 1;
                foreach (var question in section.Questions)
                {
                    question.Number = count;
                    count++;

                    if (question.Paths != null)
                        question.PathsJson = JsonSerializer.Serialize(question.Paths);

                    if (question.Points != null)
                        question.PointsJson = JsonSerializer.Serialize(question.Points);

                }
            }
            return assessment;
        }

        public async Task<Assessment> SaveAssessment(Assessment assessment)
        {
            await s_mutex.WaitAsync();
            assessment = SerializeQuestions(assessment);
            try
            {
                // An id below 1 marks an assessment not yet stored, so it is added; only already
                // stored assessments queue their sections for upload.
                if (assessment.AssessmentId < 1)
                {
                    _digitalAssessmentRepository.Add(assessment);
                    await _digitalAssessmentRepository.SaveChangesAsync();
                }
                else
                {
                    _digitalAssessmentRepository.Update(assessment);
                    await _digitalAssessmentRepository.SaveChangesAsync();

                    var toBeUploaded = assessment.Sections.Where(x => x.Status == SectionStatus.ReadyForUpload);

                    foreach (var section in toBeUploaded)
                    {
                        s_queue.Enqueue(section);

                        // A finished thread cannot be restarted, so a new one is made; a thread
                        // that is still alive is left to drain the queue.
                        if (!_uploadThread.IsAlive)
                        {
                            _uploadThread = new Thread(CheckAndUploadEnqueuedSections);
                            // The thread method is static, so the repository and API client are
                            // passed in as a tuple argument.
                            _uploadThread.Start((_digitalAssessmentRepository, _digitalVehicleAssessment));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; the assessment is still reloaded and returned below.
                Log.Error(e, "Uploading Files Failed");
            }

            try
            {
                // Returns a fresh load rather than the passed object, so the JSON fields are
                // parsed back into lists; the lock is still held here and released in finally.
                return GetAssessmentByClaimNumber(assessment.ClaimNumber);
            }
            finally
            {
                s_mutex.Release();
            }
        }

        public async Task CompleteAssessment(string claimNumber, string riskKey)
        {
            try
            {
                // The remote submit runs first; if it throws, the local status stays unchanged and
                // the error is only logged.
                await _digitalVehicleAssessment.SubmitAssessment(new SubmitAssessmentRequest
                {
                    ClaimNumber = claimNumber,
                    PolicyNumber = PolicyNumberHelper.SplitPolicyNumberAndRiskKey(riskKey).Item1,
                    RiskKey = riskKey
                });
                await s_mutex.WaitAsync();
                try
                {
                    _digitalAssessmentRepository.GetAssessmentByClaimNumber(claimNumber).Status = Assessment.AssessmentStatus.Completed;
                    await _digitalAssessmentRepository.SaveChangesAsync();
                }
                finally
                {
                    s_mutex.Release();
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to log completion of assessment: {@Error}", e);
            }
        }

        private List<FileData> GetFilesForPaths(ObservableCollection<string> paths)
        {
            var filesForPaths = new List<FileData>();
            foreach (var path in paths)
            {
                filesForPaths.Add(new FileData
                {
                    FileName = Path.GetFileName(path),
                    FilePath = path
                });
            }

            return filesForPaths;
        }

        /// <summary>
        /// Runs on the upload thread and loops until the queue is empty. For each section it opens
        /// the photo files and posts them with their categories and location. On success it marks
        /// the section successful and deletes the files; on failure it records the attempt.
        /// </summary>
        protected static async void CheckAndUploadEnqueuedSections(object serviceTuple)
        {
            var (databaseService, digitalVehicleAssessmentService) =
                ((DigitalAssessmentRepository, IDigitalVehicleAssessment))serviceTuple;
            while (!s_queue.IsEmpty)
            {
                Section section = null;
                if (!s_queue.TryDequeue(out section) || section.Status.HasFlag(SectionStatus.NotStarted | SectionStatus.InProgress | SectionStatus.ReadyForUpload))
                    continue;

                // Parallel lists: the i-th stream part belongs to the i-th upload category.
                var descriptionParts = new List<StreamPart>();
                var descriptionCategories = new List<string>();
                try
                {
                    // Each question path becomes one open read stream paired with its question's
                    // UploadCategory; a file that cannot be opened throws into the catch below.
                    section
                        .Questions.SelectMany(question => question.Paths,
                            (question, questionPath) => (question, questionPath))
                        .Select(a => (a, filename: Path.GetFileName(a.questionPath)))
                        .Select(a => (a,
                            fileStream: File.Open(GetActualFilePath(a.a.questionPath), FileMode.Open,
                                FileAccess.Read, FileShare.ReadWrite)))
                        .Select(a => (new StreamPart(a.fileStream, a.a.filename), uploadCategory: a.a.a.question.UploadCategory))
                        .Aggregate((descriptionParts, descriptionCategories),
                            (tuple, valueTuple) =>
                            {
                                tuple.Item1.Add(valueTuple.Item1);
                                tuple.Item2.Add(valueTuple.uploadCategory);
                                return tuple;
                            });
                }
                catch (Exception e)
                {
                    Log.Error(e, "Reading files failed");
                    // This status change is neither saved nor requeued here, so the section leaves
                    // the queue.
                    section.Status = SectionStatus.UploadErrored;
                    continue;
                }

                section.Status = SectionStatus.UploadInProgress;

                ApiResponse<object> response;
                try
                {
                    // Coordinates are sent as invariant-culture strings with eight decimals, e.g.
                    // 51.5 becomes 51.50000000; a missing Location sends null for both.
                    response = await digitalVehicleAssessmentService.PostVehiclePhotos(section.Assessment.ClaimNumber,
                        section.Location?.Latitude.ToString("F8", System.Globalization.CultureInfo.InvariantCulture)
                        ,section.Location?.Longitude.ToString("F8", System.Globalization.CultureInfo.InvariantCulture),
                        descriptionCategories, descriptionParts);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Failed uploading photos with {@Error}", e.Message);
                    await s_mutex.WaitAsync();
                    await HandleFailedUpload(section, databaseService);
                    s_mutex.Release();
                    continue;
                }

                // A non-success status is handled the same way as an exception during the post.
                if (response.IsSuccessStatusCode)
                {
                    await s_mutex.WaitAsync();
                    section.Status = SectionStatus.UploadSuccessful;
                    databaseService.UpdateSection(section);
                    await databaseService.SaveChangesAsync();

                    // Files are deleted only after the successful status is saved; a failed delete
                    // is logged and the remaining files are still processed.
                    foreach (var filePath in section.Questions.SelectMany(q => q.Paths))
                    {
                        var actualFilePath = GetActualFilePath(filePath);
                        try
                        {
                            File.Delete(actualFilePath);
                        }
                        catch (Exception e)
                        {
                            Log.Error(e, "Failed to delete file for DVA");
                        }
                    }
                    s_mutex.Release();
                }
                else
                {
                    await s_mutex.WaitAsync();
                    await HandleFailedUpload(section, databaseService);
                    s_mutex.Release();
                }
            }
        }

        /// <summary>
        /// Callers hold s_mutex. Increments the attempt count and saves it, and requeues the
        /// section while the count is 3 or less; e.g. a fourth failure raises it to 4, and the
        /// section stays UploadErrored.
        /// </summary>
        private static async Task HandleFailedUpload(Section section, DigitalAssessmentRepository databaseService)
        {
            section.Status = SectionStatus.UploadErrored;
            section.NumberOfFailedUploadAttempts += 1;
            databaseService.UpdateSection(section);
            await databaseService.SaveChangesAsync();
            if (section.NumberOfFailedUploadAttempts <= 3)
                s_queue.Enqueue(section);
        }

        /// <summary>
        /// Drops any folder from the stored path and looks in the app's local data folder instead,
        /// e.g. a path ending in photo.jpg maps to LocalApplicationData/photo.jpg.
        /// </summary>
        private static string GetActualFilePath(string questionPath)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Path.GetFileName(questionPath));
        }
    }
}
