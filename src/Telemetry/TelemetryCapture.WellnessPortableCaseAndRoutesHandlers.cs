/*
 * Turns telemetry events from several screens into analytics activities and reports them. The
 * screens are media attribute filters, officer wellness reminders, the timeline, the SQLite
 * viewer, portable case merge and create, map cards, similar-image search, the email explorer,
 * routes, and saved or exported filters. Each handler builds its activities with
 * _activityFactory.CreateActivity(category, action, label) and gets statistics from
 * GetStatisticsWithLicenseMetadata. It then passes the reporting to _uiUpdater.Run together with a
 * callback that logs any exception at debug level. Many categories start with "IsPortableCase" or
 * "IsNotPortableCase", read from _portableCaseTracker at the moment the event is handled. None of
 * the handlers reads its cancellation or message token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Gallery;
using Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.Analysis.Settings;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.Axiom.Model.Case.Api.Media;
using Zaldaro.IEF.Examine.AIModels;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.Licensing.FlexNet;
using Zaldaro.Licensing.FlexNet.FlexNetRestrictions;
using Zaldaro.Licensing.Utilities.LicenseDuration;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Model.Case;
using Zaldaro.SqliteViewer.ViewModels;
using Zaldaro.SqliteViewer.ViewModels.TelemetryEventArgs;
using Zaldaro.Threading.Tasks;
using Zaldaro.Utilities.Extensions;
using Zaldaro.Utilities.Resources;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.SQliteViewer;
using Newtonsoft.Json;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed partial class TelemetryCapture : ITelemetryCapture
    {
        /// <summary>
        /// Builds at most one activity for each filter that is set, collects them in a list, and
        /// reports them all inside one _uiUpdater.Run call. An event with no filter set still calls
        /// Run, but it reports nothing.
        /// </summary>
        private void OnVicsAttributesFilterUsed(object sender, VicsAttributesFilterUsedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // Each of the three maps gives every MediaAttributesBooleanOptions value (True, False,
            // Unknown) the English resource text for one attribute. The labels are looked up from
            // these maps below, so an option missing from a map drops out of the label without an
            // error.
            var victimDict = new Dictionary<MediaAttributesBooleanOptions, string>
            {
                { MediaAttributesBooleanOptions.True, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VictimIdentified_Contains, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.False, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VictimIdentified_DoesNotContain, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.Unknown, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VictimIdentified_Unknown, ExamineStrings.ResourceManager) },
            };
            var offenderDict = new Dictionary<MediaAttributesBooleanOptions, string>
            {
                { MediaAttributesBooleanOptions.True, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_OffenderIdentified_Contains, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.False, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_OffenderIdentified_DoesNotContain, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.Unknown, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_OffenderIdentified_Unknown, ExamineStrings.ResourceManager) },
            };
            var distributedDict = new Dictionary<MediaAttributesBooleanOptions, string>
            {
                { MediaAttributesBooleanOptions.True, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_IsDistributed_Contains, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.False, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_IsDistributed_DoesNotContain, ExamineStrings.ResourceManager) },
                { MediaAttributesBooleanOptions.Unknown, ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_IsDistributed_Unknown, ExamineStrings.ResourceManager) },
            };
            // The activities are only collected here. Reporting happens later in one delegate, so
            // an exception thrown while one activity is reported ends the loop, and the rest of
            // the list is not reported in that run.
            var activities = new List<IActivity>();

            // A null HasComments means the comments filter is unset and no activity is made. True
            // picks the "contains comments" text and false the "does not contain" text.
            if (eventArgs.HasComments != null)
            {
                var commentsLabel = eventArgs.HasComments.Value ? ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VICSComments_ContainsComments, ExamineStrings.ResourceManager)
                                                                     : ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VICSComments_DoesNotContainsComments, ExamineStrings.ResourceManager);

                // With a portable case open, the category becomes "IsPortableCase,
                // VicsAttributesFilter", and otherwise "IsNotPortableCase, VicsAttributesFilter".
                // All activities from this handler share that category and differ only by action
                // and label.
                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "Comments", commentsLabel));
            }

            // Same three-way rule as comments: null skips the activity, and true or false picks
            // the series text.
            if (eventArgs.HasSeries != null)
            {
                var seriesLabel = eventArgs.HasSeries.Value ? ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VICSSeries_PartOfSeries, ExamineStrings.ResourceManager)
                                                                 : ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_VICSSeries_NotPartOfSeries, ExamineStrings.ResourceManager);

                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "Series", seriesLabel));
            }

            // Tags is handled as text, so any non-empty value yields an activity. Every '#' is
            // removed from the label, so "#a,#b" is reported as "a,b".
            if (eventArgs.Tags.Any())
            {
                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "Tags", eventArgs.Tags.Replace("#", string.Empty)));
            }

            // Null skips the activity. True or false picks the matching resource text for the
            // IsSuspected action.
            if (eventArgs.IsSuspected != null)
            {
                var suspectedLabel = eventArgs.IsSuspected.Value ? ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_CSAM_Contains, ExamineStrings.ResourceManager)
                                                                     : ResourceHelper.GetEnglishTranslation(ExamineStrings.MediaAttributesFilter_CSAM_DoesNotContains, ExamineStrings.ResourceManager);

                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "IsSuspected", suspectedLabel));
            }

            // IsDistributed can hold several selected options, and each one becomes its mapped
            // text. The texts are joined with commas and no spaces, so {True, Unknown} gives
            // "<contains text>,<unknown text>". If no option has a mapping, the label is an empty
            // string, but the activity is still added.
            if (eventArgs.IsDistributed.Count > 0)
            {
                var labels = new List<string>();

                // ToList makes a copy so List.ForEach can be used. The order of the labels follows
                // the order in which the collection enumerates.
                eventArgs.IsDistributed.ToList().ForEach(x =>
                {
                    if (distributedDict.TryGetValue(x, out var val))
                    {
                        labels.Add(val);
                    }
                });

                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "IsDistributed", string.Join(",", labels)));
            }

            // Same join rule as IsDistributed, using offenderDict, so offender options are
            // reported with offender wording.
            if (eventArgs.OffenderIdentified.Count > 0)
            {
                var labels = new List<string>();

                eventArgs.OffenderIdentified.ToList().ForEach(x =>
                {
                    if (offenderDict.TryGetValue(x, out var val))
                    {
                        labels.Add(val);
                    }
                });

                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "OffenderIdentified", string.Join(",", labels)));
            }

            // Same join rule again, using victimDict for the victim texts.
            if (eventArgs.VictimIdentified.Count > 0)
            {
                var labels = new List<string>();

                eventArgs.VictimIdentified.ToList().ForEach(x =>
                {
                    if (victimDict.TryGetValue(x, out var val))
                    {
                        labels.Add(val);
                    }
                });

                activities.Add(_activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, VicsAttributesFilter", 
                                                                                               "VictimIdentified", string.Join(",", labels)));
            }

            // GetStatisticsWithLicenseMetadata is called once per activity inside the delegate, so
            // the statistics reflect the time the delegate runs, not the time of the event.
            _uiUpdater.Run(delegate
            {
                foreach (var act in activities)
                {
                    _analyticsManager.ReportActivity(act, GetStatisticsWithLicenseMetadata());
                }
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send vics attributes filter analytics data", e);
            });
        }

        /// <summary>
        /// Reports that the end-of-grading reminder was shown. The action is fixed, and the label
        /// is passed through from the event.
        /// </summary>
        private void OnMediaCategoryEndGradingTimeReminder(object sender, MediaCategoriesEndGradingTimeTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, MediaCategorizationOfficerWellness", 
                                                                                  "MediaCategoryEndGradingReminderShown", 
                                                                                  eventArgs.EventLabel);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send accessibility filter analytics data", e);
            });
        }
        
        /// <summary>
        /// Same shape as the end-grading handler, with the break-timer action name.
        /// </summary>
        private void OnMediaCategoryBreakTimerReminder(object sender, MediaCategoriesBreakTimerTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, MediaCategorizationOfficerWellness", 
                                                                                  "MediaCategoryBreakTimerReminderShown",
                                                                                  eventArgs.EventLabel);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send accessibility filter analytics data", e);
            });
        }
        
        /// <summary>
        /// Unlike the other wellness handlers, this one takes both the action and the label from
        /// the event, so the sender decides which setting change is named.
        /// </summary>
        private void OnMediaCategoryOfficerWellnessSettingUpdated(object sender, MediaCategoryOfficerWellnessSettingsChangedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, MediaCategorizationOfficerWellness", 
                                                                                  eventArgs.EventAction, 
                                                                                  eventArgs.EventLabel);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send accessibility filter analytics data", e);
            });
        }
        
        /// <summary>
        /// Reports that the categorization counter reminder was shown. The category carries the
        /// portable-case prefix like the other wellness events.
        /// </summary>
        private void OnMediaCategorizationReminderLimitReached(object sender, MediaCategorizationCategoryGoalReachedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, MediaCategorizationOfficerWellness", 
                                                                                  "MediaCategoryCategorizationCounterReminderShown",
                                                                                  eventArgs.EventLabel);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send accessibility filter analytics data", e);
            });
        }

        /// <summary>
        /// The category is a fixed "Timeline" with no portable-case prefix, and the action name
        /// comes from the event.
        /// </summary>
        private void OnTimelineGraphStateAction(object sender, TimelineGraphStateActionEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var currentAction = eventArgs.Action;
            var activity = _activityFactory.CreateActivity("Timeline", "TimelineGraph", currentAction);

            // The statistics are built before Run so the case type can be added to them. The
            // indexer assignment replaces any value already stored under that key.
            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send timeline state action changed analytics data", e);
            });
        }

        /// <summary>
        /// The category is fixed, while the action and label come from the event's ActionName and
        /// Message. The statistics are gathered inside the delegate.
        /// </summary>
        private void OnSqliteViewerControlAction(object sender, SQliteViewerActionTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var message = eventArgs.Message;
            var activity = _activityFactory.CreateActivity("SQLiteViewer Actions", eventArgs.ActionName, message);

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send SQliteViewer control action changed analytics data", e);
            });
        }

        /// <summary>
        /// Each merged flag that is true gets its own activity and its own Run call, so an error
        /// reporting one does not stop the others.
        /// </summary>
        private void OnPortableCaseMerge(object sender, PortableCaseMergeTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // When only TagsMerged is true, three activities are submitted in this order: "Tags
            // Merged", then Case ID, then Computer ID.
            if (eventArgs.CommentsMerged)
            {
                var commentActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Merged Data", "Comments Merged");
                _uiUpdater.Run(delegate
                {
                    _analyticsManager.ReportActivity(commentActivity, GetStatisticsWithLicenseMetadata());
                }, delegate(Exception e)
                {
                    Logger.Debug("Unable to send merge portable case comments analytics data", e);
                });
            }

            if (eventArgs.TagsMerged)
            {
                var tagsActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Merged Data", "Tags Merged");
                _uiUpdater.Run(delegate
                {
                    _analyticsManager.ReportActivity(tagsActivity, GetStatisticsWithLicenseMetadata());
                }, delegate(Exception e)
                {
                    Logger.Debug("Unable to send merge portable case tags analytics data", e);
                });
            }

            if (eventArgs.ProfilesMerged)
            {
                var profilesActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Merged Data", "Profiles Merged");
                _uiUpdater.Run(delegate
                {
                    _analyticsManager.ReportActivity(profilesActivity, GetStatisticsWithLicenseMetadata());
                }, delegate(Exception e)
                {
                    Logger.Debug("Unable to send merge portable case profiles analytics data", e);
                });
            }

            if (eventArgs.McatMerged)
            {
                var mcatActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Merged Data", "Media Categories Merged");
                _uiUpdater.Run(delegate
                {
                    _analyticsManager.ReportActivity(mcatActivity, GetStatisticsWithLicenseMetadata());
                }, delegate(Exception e)
                {
                    Logger.Debug("Unable to send merge portable case media categories analytics data", e);
                });
            }

            // The Case ID and Computer ID activities are reported on every merge, whatever the
            // flags say.
            var caseMergeActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Case ID", eventArgs.CaseId);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(caseMergeActivity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send merge portable case caseID analytics data", e);
            });

            var computerMergeActivity = _activityFactory.CreateActivity("PortableCase, Merging", "Computer ID", eventArgs.ComputerId);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(computerMergeActivity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send merge portable case computerID analytics data", e);
            });
        }

        /// <summary>
        /// Submits two separate activities, the computer ID first and then the case ID, each with
        /// its own error callback and log message.
        /// </summary>
        private void OnPortableCaseCreate(object sender, PortableCaseCreatedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var machineActivity = _activityFactory.CreateActivity("PortableCase, Create", "Computer ID", eventArgs.ComputerId);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(machineActivity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send portable case create machineID analaytics data", e);
            });

            var caseActivity = _activityFactory.CreateActivity("PortableCase, Create", "Case ID", eventArgs.CaseId);
            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(caseActivity, GetStatisticsWithLicenseMetadata());
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send portable case create caseID analaytics data", e);
            });
        }

        /// <summary>
        /// Builds the statistics before Run so "CaseType" can be set from _caseType. This uses a
        /// string literal key, while the timeline handler uses
        /// TelemetryDimension.CaseType.ToString().
        /// </summary>
        private void OnMapPreviewCardChanged(object sender, MapPreviewCardChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity("MapCard Actions", eventArgs.ActionName, eventArgs.Label);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics["CaseType"] = _caseType;

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send map card actions analytics data", e);
            });
        }
        
        /// <summary>
        /// The action is kept in a local because it is used twice, as the activity action and in
        /// the debug message when reporting fails.
        /// </summary>
        private void OnFindSimilarImageType(object sender, FindSimilarImageTypeEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var action = "CbirFindSimilar";
            
            // The label is built from the string form of ImageType, giving "Find similar
            // <ImageType> images".
            var label = $"Find similar {eventArgs.ImageType} images";
            var activity = _activityFactory.CreateActivity("ZaldaroAI", action, label);

            // The statistics are taken when the event is handled, not when the delegate runs.
            var statistics = GetStatisticsWithLicenseMetadata();


            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send Zaldaro AI " + action, e);
            });
        }
        
        /// <summary>
        /// Writes the hit count to the log at info level before any reporting, so the count appears
        /// in the log even if the analytics call fails.
        /// </summary>
        private void EmailExplorerLoadedTelemetryEvent(object sender, EmailExplorerLoadedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            Logger.Info($"EmailExplorerLoaded - TotalEmailHits: {eventArgs.TotalEmailHits}");

            // The label embeds the count directly, for example 42 hits gives "Total email hits
            // loaded 42".
            var label = $"Total email hits loaded {eventArgs.TotalEmailHits}";
            var dataActivity = _activityFactory.CreateActivity("EmailExplorer", "Load", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send email explorer analytics data", e);
            });
        }

        /// <summary>
        /// Sends all per-type hit counts as one label instead of one activity per type.
        /// </summary>
        private void RouteArtifactsTelemetryEvent(object sender, RouteArtifactsTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // Json.NET serializes ArtifactHitCounts with default settings. A dictionary such as
            // {"A": 3, "B": 1} becomes {"A":3,"B":1} after the prefix text.
            var data = $"Total artifact hits by type for routes: {JsonConvert.SerializeObject(eventArgs.ArtifactHitCounts)}";
            var dataActivity = _activityFactory.CreateActivity("RoutesView", "RouteArtifacts", data);
            
            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send route artifacts data", e);
            });
        }
        
        /// <summary>
        /// The only routes handler here whose category carries the portable-case prefix.
        /// </summary>
        private void RoutesCountOnExportTelemetryEvent(object sender, RoutesCountOnExportTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // For example, 5 selected routes gives the label "Routes selected for export: 5".
            var label = $"Routes selected for export: {eventArgs.RoutesCount}";
            var dataActivity = _activityFactory.CreateActivity($"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, RoutesView", 
                                                                                     "RoutesCountOnExport", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send routes count on export", e);
            });
        }
        
        /// <summary>
        /// The label joins three event values, so each combination of user, device and count is
        /// reported as its own label text.
        /// </summary>
        private void UniquePointsPerDeviceTelemetryEvent(object sender, UniquePointsPerDeviceTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            var label = $"User {eventArgs.UserId} examined device {eventArgs.EvidenceSourceId} and found {eventArgs.UniquePoints} unique geo points";
            var dataActivity = _activityFactory.CreateActivity("RoutesView", "UniquePointsPerDevice", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send unique geo points per device", e);
            });
        }
        
        /// <summary>
        /// Reports a saved filter under the "Filters" category.
        /// </summary>
        private void FilterSavedTelemetryEvent(object sender, FilterSavedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The noun is singular only when NumCategories is exactly 1. So 1 gives "Saved 1
            // category (...)", while 0 or 3 give "categories". IsGlobal picks "Global" or "Local".
            var label = $"Saved {eventArgs.NumCategories} {(eventArgs.NumCategories == 1 ? "category" : "categories")} ({eventArgs.AllCategories}). Filter was marked as {(eventArgs.IsGlobal ? "Global" : "Local")}";
            var dataActivity = _activityFactory.CreateActivity("Filters", "FilterSaved", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send saved filter data", e);
            });
        }
        
        /// <summary>
        /// Reports how many filters were exported under the "Filters" category.
        /// </summary>
        private void ExportFiltersTelemetryEvent(object sender, ExportFiltersTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The same singular rule applies: 1 gives "Exported 1 filter", and 0 or any other
            // count gives "filters".
            var label = $"Exported {eventArgs.NumFilters} {(eventArgs.NumFilters == 1 ? "filter" : "filters")}";
            var dataActivity = _activityFactory.CreateActivity("Filters", "ExportedFilters", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send the number of filters exported", e);
            });
        }
        
        /// <summary>
        /// Reports a single fixed activity each time the event arrives, with nothing taken from the
        /// event args.
        /// </summary>
        private void PortableCaseTutorialLinkEvent(object sender, PortableCaseTutorialLinkEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The interpolated string has no placeholders, so the label never changes.
            var label = $"Portable case tutorial link accessed";
            var dataActivity = _activityFactory.CreateActivity("PortableCase", "PortableCaseTutorialLink", label);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(delegate
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, delegate(Exception e)
            {
                Logger.Debug("Unable to send portable case tutorial link telemetry", e);
            });
        }
    }
}
