/*
 * Exposes POST endpoints for a question-and-rule module. Each action reads a JSON body, copies it
 * into business-layer request objects, calls an IQGService obtained from IoC.Resolve on every
 * call, and copies the result back into JSON DTOs wrapped in JsonResponse<T>. New questions go
 * through MapSaveRequest and updates go through MapUpdateRequest; both use MapRules for the rule,
 * condition and tour-scope tree, and MapRuleToJson maps that tree back out for editing. Every
 * action except GetQuestionRuleLookups catches any exception and reports it as Success=false with
 * the exception's message. No state is kept between calls, and null bodies or null collections
 * become defaults or empty lists instead of being rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.QGs;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.QGs;
using Garratix.Controllers.Filters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garratix.Controllers
{
    /// <summary>
    /// The attribute is on the class, so it applies to every action below, GetQuestionRuleLookups
    /// included.
    /// </summary>
    [SessionTimeout]
    public class ApiQuestionController : ApiController
    {
        /// <summary>
        /// Returns both lookup lists the rule editor needs in a single call. This action has no
        /// try/catch, so a failing service call propagates out of the action instead of coming back
        /// as Success=false.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionRuleLookups> GetQuestionRuleLookups()
        {
            var qgService = IoC.Resolve<IQGService>();
            var conditionTypes = qgService.GetQuestionConditionTypes();
            var matchTypes = qgService.GetQuestionMatchTypes();

            // Success and HasPermission are always true here. Both lists are materialised with
            // ToArray, so the service results are enumerated at this point, before serialization.
            return new JsonResponse<JsonQuestionRuleLookups>
            {
                Data = new JsonQuestionRuleLookups
                {
                    ConditionTypes = conditionTypes.Select(t => new JsonQuestionConditionType
                    {
                        QuestionConditionTypeID = t.QuestionConditionTypeID,
                        Code = t.Code,
                        Title = t.Title,
                        IsSpecial = t.IsSpecial
                    }).ToArray(),
                    MatchTypes = matchTypes.Select(t => new JsonQuestionMatchType
                    {
                        QuestionMatchTypeID = t.QuestionMatchTypeID,
                        Code = t.Code,
                        Title = t.Title
                    }).ToArray()
                },
                Success = true,
                HasPermission = true
            };
        }

        /// <summary>
        /// Creates a batch of new questions for the current user. The counts in the result come
        /// straight from the service's return value.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionBatchSaveResult> SaveQuestions([FromBody] JsonQuestionBatchSave payload)
        {
            var response = new JsonResponse<JsonQuestionBatchSaveResult>();
            // HasPermission is set before the try, so it stays true even when the save fails.
            response.HasPermission = true;

            try
            {
                // Mapping runs inside the try, so an exception thrown while mapping is also
                // reported through the catch below.
                var saveRequest = MapSaveRequest(payload);

                // The user ID is read from GarratixContext.Current at call time. If that read
                // throws, the catch turns it into a failure response.
                var info = IoC.Resolve<IQGService>()
                    .SaveQuestions(saveRequest, BusinessLogic.GarratixContext.Current.User.UserID);

                response.Data = new JsonQuestionBatchSaveResult
                {
                    QuestionCount = info.QuestionCount,
                    RulesPerQuestion = info.RulesPerQuestion,
                    RuleCount = info.RuleCount
                };

                response.Success = true;
                // This fixed confirmation text goes to the client only on success.
                response.Message = @"ثبت شد";
            }
            catch (Exception ex)
            {
                response.Success = false;
                // Only the exception message is returned to the client, not the stack trace.
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Builds the service request for a new batch. Every list starts empty, so a null payload
        /// or a null member yields empty lists rather than nulls in the request.
        /// </summary>
        private static QuestionBatchSaveRequest MapSaveRequest(JsonQuestionBatchSave payload)
        {
            var request = new QuestionBatchSaveRequest
            {
                ParentDfnIDs = new List<int>(),
                Questions = new List<QuestionSaveItem>(),
                Rules = new List<QuestionRuleSaveItem>()
            };

            if (payload == null)
            {
                return request;
            }

            if (payload.ParentDfnIDs != null)
            {
                // ToList builds a new list from the payload IDs, so the request does not hold the
                // payload's own array.
                request.ParentDfnIDs = payload.ParentDfnIDs.ToList();
            }

            if (payload.Questions != null)
            {
                foreach (var q in payload.Questions)
                {
                    if (q == null)
                    {
                        continue;
                    }

                    // A QuestionTypeId outside 0–255 falls back to 0 before the byte cast, instead
                    // of wrapping or overflowing. For example, 300 becomes 0, while 7 stays 7.
                    var dto = new QuestionSaveItem
                    {
                        QuestionText = q.QuestionText,
                        QuestionTypeId = (byte)(q.QuestionTypeId < 0 || q.QuestionTypeId > 255 ? 0 : q.QuestionTypeId),
                        OptionTexts = new List<string>()
                    };

                    // Only options with non-blank text are kept, so an option of "   " is dropped
                    // and the remaining ones keep their order. The update path further down keeps
                    // blank-text options.
                    if (q.Items != null)
                    {
                        foreach (var option in q.Items)
                        {
                            if (option != null && !string.IsNullOrWhiteSpace(option.Text))
                            {
                                dto.OptionTexts.Add(option.Text);
                            }
                        }
                    }

                    request.Questions.Add(dto);
                }
            }

            // forceActive is true here, so every rule in a new batch is saved as active, whatever
            // IsActive the client sent.
            request.Rules = MapRules(payload.Rules, true);

            return request;
        }

        /// <summary>
        /// Copies the client rule tree (rule, then conditions, then tour scopes) into service
        /// items, skipping null entries at every level. The save path calls it with rules forced
        /// active; the update path keeps each rule's own flag.
        /// </summary>
        private static List<QuestionRuleSaveItem> MapRules(IEnumerable<JsonQuestionRuleSaveItem> rules, bool forceActive)
        {
            var list = new List<QuestionRuleSaveItem>();
            if (rules == null)
            {
                return list;
            }

            foreach (var r in rules)
            {
                if (r == null)
                {
                    continue;
                }

                // IsActive is forceActive OR the client value. With forceActive false, a rule sent
                // with IsActive=false stays inactive; with forceActive true, the rule is always
                // active.
                var dto = new QuestionRuleSaveItem
                {
                    QuestionRuleID = r.QuestionRuleID,
                    RuleName = r.RuleName,
                    RuleDescription = r.RuleDescription,
                    IsActive = forceActive || r.IsActive,
                    Conditions = new List<QuestionConditionSaveItem>()
                };

                if (r.Conditions != null)
                {
                    foreach (var c in r.Conditions)
                    {
                        if (c == null)
                        {
                            continue;
                        }

                        // ValueIds is copied into a new list, and a missing list becomes empty, so
                        // each condition item gets its own list.
                        var cond = new QuestionConditionSaveItem
                        {
                            QuestionConditionTypeID = c.QuestionConditionTypeID,
                            QuestionMatchTypeID = c.QuestionMatchTypeID,
                            ValueIds = c.ValueIds != null ? new List<int>(c.ValueIds) : new List<int>(),
                            TourScopes = new List<QuestionTourScopeSaveItem>()
                        };

                        if (c.TourScopes != null)
                        {
                            foreach (var st in c.TourScopes)
                            {
                                if (st == null)
                                {
                                    continue;
                                }

                                // Tour scope fields are copied as they are; TourID, SubTourID and
                                // PackageNo are not checked here.
                                cond.TourScopes.Add(new QuestionTourScopeSaveItem
                                {
                                    TourID = st.TourID,
                                    SubTourID = st.SubTourID,
                                    PackageNo = st.PackageNo
                                });
                            }
                        }

                        dto.Conditions.Add(cond);
                    }
                }

                // A rule with no conditions is still added, with an empty Conditions list.
                list.Add(dto);
            }

            return list;
        }

        /// <summary>
        /// Searches questions by text, type and activity. Missing filter values are replaced by
        /// fixed defaults before the service call.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionSearchItem[]> SearchQuestions([FromBody] JsonQuestionSearchCriteria criteria)
        {
            var response = new JsonResponse<JsonQuestionSearchItem[]>();
            response.HasPermission = true;
            try
            {
                var qgService = IoC.Resolve<IQGService>();
                var questionText = criteria == null ? null : criteria.QuestionText;
                var questionTypeId = criteria == null ? 0 : criteria.QuestionTypeId;
                // With a null body the service gets text null, type 0 and activity -1. An IsActive
                // present in the criteria is passed through, and an absent one also becomes -1.
                var isActive = criteria != null && criteria.IsActive.HasValue ? criteria.IsActive.Value : -1;
                var items = qgService.SearchQuestions(questionText, questionTypeId, isActive);
                response.Data = items.Select(i => new JsonQuestionSearchItem
                {
                    QuestionID = i.QuestionID,
                    QuestionText = i.QuestionText,
                    QuestionTypeID = i.QuestionTypeID,
                    QuestionTypeTitle = i.QuestionTypeTitle,
                    IsActive = i.IsActive,
                    RuleCount = i.RuleCount
                }).ToArray();
                // TotalCount is simply the length of the returned array, not a separate count from
                // the service.
                response.TotalCount = response.Data.Length;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Loads full question records for editing. A null body or a null ID list is sent to the
        /// service as an empty list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionEditItem[]> GetQuestionsByIds([FromBody] JsonQuestionIds payload)
        {
            var response = new JsonResponse<JsonQuestionEditItem[]>();
            response.HasPermission = true;
            try
            {
                var qgService = IoC.Resolve<IQGService>();
                var ids = payload == null || payload.QuestionIds == null ? new List<int>() : payload.QuestionIds.ToList();
                var items = qgService.GetQuestionsByIds(ids);
                // Null ParentDfnIDs, Options or Rules on a returned item become empty arrays, so
                // the client always receives arrays. Rules go through MapRuleToJson, which
                // produces the same JsonQuestionRuleSaveItem type that MapRules reads, so a loaded
                // rule can be sent back through UpdateQuestions in that form.
                response.Data = items.Select(i => new JsonQuestionEditItem
                {
                    QuestionID = i.QuestionID,
                    ParentDfnIDs = i.ParentDfnIDs != null ? i.ParentDfnIDs.ToArray() : new int[0],
                    QuestionText = i.QuestionText,
                    QuestionTypeID = i.QuestionTypeID,
                    IsActive = i.IsActive,
                    Options = (i.Options ?? new List<QuestionEditOption>()).Select(o => new JsonQuestionEditOption
                    {
                        QuestionOptionID = o.QuestionOptionID,
                        OptionText = o.OptionText,
                        SortOrder = o.SortOrder
                    }).ToArray(),
                    Rules = (i.Rules ?? new List<QuestionRuleSaveItem>()).Select(MapRuleToJson).ToArray()
                }).ToArray();
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Copies the visit context into a match request and returns the service's ID lists. With a
        /// null body, ParentDfnID and TourID are 0 and every optional filter is null.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionVisitMatchResult> GetVisibleProductCriteriaDfnIds([FromBody] JsonQuestionVisitMatchRequest payload)
        {
            var response = new JsonResponse<JsonQuestionVisitMatchResult>();
            response.HasPermission = true;
            try
            {
                var qgService = IoC.Resolve<IQGService>();
                var request = new QuestionVisitMatchRequest
                {
                    ParentDfnID = payload == null ? 0 : payload.ParentDfnID,
                    TourID = payload == null ? 0 : payload.TourID,
                    SubTourID = payload == null ? (int?)null : payload.SubTourID,
                    PackageNo = payload == null ? (int?)null : payload.PackageNo,
                    BrandID = payload == null ? (int?)null : payload.BrandID,
                    ProductID = payload == null ? (int?)null : payload.ProductID,
                    SkillID = payload == null ? (int?)null : payload.SkillID,
                    VisitType = payload == null ? (int?)null : payload.VisitType
                };

                var result = qgService.GetVisibleProductCriteriaDfnIds(request);
                // Each null list in the result becomes an empty array. Each SortOrders entry pairs
                // a question ID with its sort value.
                response.Data = new JsonQuestionVisitMatchResult
                {
                    MappedDfnIDs = (result.MappedDfnIDs ?? new List<long>()).ToArray(),
                    VisibleDfnIDs = (result.VisibleDfnIDs ?? new List<long>()).ToArray(),
                    RequiredQuestionIDs = (result.RequiredQuestionIDs ?? new List<long>()).ToArray(),
                    PreviousVisitQuestionIDs = (result.PreviousVisitQuestionIDs ?? new List<long>()).ToArray(),
                    SortOrders = (result.SortOrders ?? new List<QuestionTourDisplaySortItem>()).Select(s => new JsonQuestionTourDisplaySortItem
                    {
                        QuestionID = s.QuestionID,
                        SortOrder = s.SortOrder
                    }).ToArray()
                };
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Returns the product criteria catalog with each question's options. A null result or a
        /// null option list is turned into an empty array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonProductCriteriaCatalogItem[]> GetProductCriteriaCatalog()
        {
            var response = new JsonResponse<JsonProductCriteriaCatalogItem[]>();
            response.HasPermission = true;
            try
            {
                var qgService = IoC.Resolve<IQGService>();
                var items = qgService.GetProductCriteriaCatalog() ?? new List<ProductCriteriaCatalogItem>();
                response.Data = items.Select(i => new JsonProductCriteriaCatalogItem
                {
                    QuestionID = i.QuestionID,
                    QuestionText = i.QuestionText,
                    QuestionTypeID = i.QuestionTypeID,
                    IsRequired = i.IsRequired,
                    SortOrder = i.SortOrder,
                    Options = (i.Options ?? new List<ProductCriteriaCatalogOption>()).Select(o => new JsonProductCriteriaCatalogOption
                    {
                        QuestionOptionID = o.QuestionOptionID,
                        OptionText = o.OptionText,
                        SortOrder = o.SortOrder
                    }).ToArray()
                }).ToArray();
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Lists the sub-tour and package combinations the service returns for one tour, with their
        /// row counts. A null body queries TourID 0.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionTourDisplayScopeItem[]> GetQuestionTourDisplayScopes([FromBody] JsonQuestionTourDisplayKeyRequest payload)
        {
            var response = new JsonResponse<JsonQuestionTourDisplayScopeItem[]>();
            response.HasPermission = true;
            try
            {
                var tourID = payload == null ? 0 : payload.TourID;
                var qgService = IoC.Resolve<IQGService>();
                var items = qgService.GetQuestionTourDisplayScopes(tourID);
                response.Data = (items ?? new List<QuestionTourDisplayScopeItem>()).Select(i => new JsonQuestionTourDisplayScopeItem
                {
                    SubTourID = i.SubTourID,
                    PackageNo = i.PackageNo,
                    RowCount = i.RowCount
                }).ToArray();
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Returns the per-question display settings for one tour, sub-tour and package
        /// combination. SubTourID and PackageNo stay null when they are absent.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionTourDisplayEditorItem[]> GetQuestionTourDisplayEditor([FromBody] JsonQuestionTourDisplayKeyRequest payload)
        {
            var response = new JsonResponse<JsonQuestionTourDisplayEditorItem[]>();
            response.HasPermission = true;
            try
            {
                var tourID = payload == null ? 0 : payload.TourID;
                int? subTourID = payload == null ? (int?)null : payload.SubTourID;
                int? packageNo = payload == null ? (int?)null : payload.PackageNo;
                var qgService = IoC.Resolve<IQGService>();
                var items = qgService.GetQuestionTourDisplayEditor(tourID, subTourID, packageNo);
                response.Data = (items ?? new List<QuestionTourDisplayEditorItem>()).Select(i => new JsonQuestionTourDisplayEditorItem
                {
                    QuestionID = i.QuestionID,
                    QuestionText = i.QuestionText,
                    QuestionTypeID = i.QuestionTypeID,
                    QuestionTypeTitle = i.QuestionTypeTitle,
                    HasRow = i.HasRow,
                    IsRequired = i.IsRequired,
                    ReadFromPreviousVisit = i.ReadFromPreviousVisit,
                    SortOrder = i.SortOrder
                }).ToArray();
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Saves the display settings of one combination. Null items are dropped and the rest keep
        /// their order; Data holds the integer the service returns.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> SaveQuestionTourDisplays([FromBody] JsonQuestionTourDisplaySaveRequest payload)
        {
            var response = new JsonResponse<int>();
            response.HasPermission = true;
            try
            {
                var request = new QuestionTourDisplaySaveRequest
                {
                    TourID = payload == null ? 0 : payload.TourID,
                    SubTourID = payload == null ? (int?)null : payload.SubTourID,
                    PackageNo = payload == null ? (int?)null : payload.PackageNo,
                    Items = new List<QuestionTourDisplaySaveItem>()
                };
                if (payload != null && payload.Items != null)
                {
                    foreach (var it in payload.Items)
                    {
                        if (it != null)
                        {
                            request.Items.Add(new QuestionTourDisplaySaveItem
                            {
                                QuestionID = it.QuestionID,
                                IsRequired = it.IsRequired,
                                ReadFromPreviousVisit = it.ReadFromPreviousVisit,
                                SortOrder = it.SortOrder
                            });
                        }
                    }
                }

                response.Data = IoC.Resolve<IQGService>().SaveQuestionTourDisplays(request);
                response.Success = true;
                response.Message = @"ثبت شد";
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Deletes one question's display setting for a combination and returns the service's
        /// integer as Data. Unlike the save and clear actions, no message is set on success.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> DeleteQuestionTourDisplay([FromBody] JsonQuestionTourDisplayKeyRequest payload)
        {
            var response = new JsonResponse<int>();
            response.HasPermission = true;
            try
            {
                response.Data = IoC.Resolve<IQGService>().DeleteQuestionTourDisplay(new QuestionTourDisplayKeyRequest
                {
                    TourID = payload == null ? 0 : payload.TourID,
                    SubTourID = payload == null ? (int?)null : payload.SubTourID,
                    PackageNo = payload == null ? (int?)null : payload.PackageNo,
                    QuestionID = payload == null ? 0 : payload.QuestionID
                });
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Clears all display settings of one combination and returns the service's integer. It
        /// uses its own fixed success message, different from the save actions' message.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> ClearQuestionTourDisplays([FromBody] JsonQuestionTourDisplayKeyRequest payload)
        {
            var response = new JsonResponse<int>();
            response.HasPermission = true;
            try
            {
                var tourID = payload == null ? 0 : payload.TourID;
                int? subTourID = payload == null ? (int?)null : payload.SubTourID;
                int? packageNo = payload == null ? (int?)null : payload.PackageNo;
                response.Data = IoC.Resolve<IQGService>()
                    .ClearQuestionTourDisplays(tourID, subTourID, packageNo);
                response.Success = true;
                response.Message = @"تنظیم‌های این ترکیب حذف شد";
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Updates existing questions. The body is bound as a raw JObject rather than a typed DTO,
        /// so MapUpdateRequest can read the active flag in several spellings and JSON types before
        /// the typed read.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonQuestionBatchSaveResult> UpdateQuestions([FromBody] JObject payload)
        {
            var response = new JsonResponse<JsonQuestionBatchSaveResult>();
            response.HasPermission = true;

            try
            {
                var request = MapUpdateRequest(payload);

                // As in SaveQuestions, the user ID comes from the current context, and a failure
                // there is reported by the catch.
                var info = IoC.Resolve<IQGService>()
                    .UpdateQuestions(request, BusinessLogic.GarratixContext.Current.User.UserID);

                response.Data = new JsonQuestionBatchSaveResult
                {
                    QuestionCount = info.QuestionCount,
                    RulesPerQuestion = info.RulesPerQuestion,
                    RuleCount = info.RuleCount
                };

                response.Success = true;
                response.Message = @"ثبت شد";
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Builds the update request from the raw JSON. Only a property named exactly "Questions"
        /// or "questions" is read, because the JObject indexer matches names exactly. If that
        /// property is missing or is not an array, the request has no questions.
        /// </summary>
        private static QuestionBatchUpdateRequest MapUpdateRequest(JObject payload)
        {
            var request = new QuestionBatchUpdateRequest
            {
                Questions = new List<QuestionUpdateItem>()
            };

            if (payload == null)
            {
                return request;
            }

            var questionsToken = payload["Questions"] ?? payload["questions"];
            if (questionsToken == null || questionsToken.Type != JTokenType.Array)
            {
                return request;
            }

            // Array entries that are not JSON objects are skipped. Each object is then read with
            // ToObject; if that throws, the exception reaches the catch in UpdateQuestions and the
            // whole batch fails.
            foreach (var rawItem in (JArray)questionsToken)
            {
                if (rawItem == null || rawItem.Type != JTokenType.Object)
                {
                    continue;
                }

                var q = rawItem.ToObject<JsonQuestionSaveItem>();
                if (q == null)
                {
                    continue;
                }

                // Rules are mapped without forcing, so each rule keeps the client's IsActive, and
                // ReplaceRules is passed through unchanged. The question's own active flag comes
                // from ReadQuestionIsActive, which looks at the raw token as well as the typed
                // item.
                var dto = new QuestionUpdateItem
                {
                    QuestionID = q.QuestionID,
                    ParentDfnIDs = q.ParentDfnIDs != null ? q.ParentDfnIDs.ToList() : new List<int>(),
                    QuestionText = q.QuestionText,
                    QuestionTypeId = (byte)(q.QuestionTypeId < 0 || q.QuestionTypeId > 255 ? 0 : q.QuestionTypeId),
                    Options = new List<QuestionOptionUpdateItem>(),
                    Rules = MapRules(q.Rules, false),
                    ReplaceRules = q.ReplaceRules,
                    IsActive = ReadQuestionIsActive(rawItem, q)
                };

                if (q.Items != null)
                {
                    foreach (var option in q.Items)
                    {
                        // Unlike the save path, options with empty or blank text are kept here.
                        // Each keeps its QuestionOptionID, and a missing IsActive counts as true.
                        if (option == null)
                        {
                            continue;
                        }

                        dto.Options.Add(new QuestionOptionUpdateItem
                        {
                            QuestionOptionID = option.QuestionOptionID,
                            OptionText = option.Text,
                            IsActive = option.IsActive.GetValueOrDefault(true)
                        });
                    }
                }

                request.Questions.Add(dto);
            }

            return request;
        }

        /// <summary>
        /// Resolves the question's active flag in a fixed order. It takes the first readable raw
        /// value under QuestionIsActive, then under IsActive, in any letter case. Failing that it
        /// uses the typed QuestionIsActive (non-zero means true), then the typed IsActive, and
        /// finally true. For example, {"isActive":"off"} gives false at the first step, and a body
        /// with neither property gives true.
        /// </summary>
        private static bool ReadQuestionIsActive(JToken rawItem, JsonQuestionSaveItem item)
        {
            var raw = ReadJsonBool(rawItem, "QuestionIsActive", "questionIsActive", "IsActive", "isActive");
            if (raw.HasValue)
            {
                return raw.Value;
            }

            if (item != null && item.QuestionIsActive.HasValue)
            {
                return item.QuestionIsActive.Value != 0;
            }

            if (item != null && item.IsActive.HasValue)
            {
                return item.IsActive.Value;
            }

            return true;
        }

        /// <summary>
        /// Tries each name in turn against all properties, ignoring case, and stops at the first
        /// name that matches any property, so earlier names take precedence. It returns null when
        /// no name matches, when the value is JSON null, or when the value cannot be read as a
        /// boolean.
        /// </summary>
        private static bool? ReadJsonBool(JToken rawItem, params string[] names)
        {
            var obj = rawItem as JObject;
            if (obj == null || names == null || names.Length == 0)
            {
                return null;
            }

            JProperty prop = null;
            foreach (var name in names)
            {
                foreach (var p in obj.Properties())
                {
                    if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        prop = p;
                        break;
                    }
                }
                if (prop != null)
                {
                    break;
                }
            }

            if (prop == null || prop.Value == null || prop.Value.Type == JTokenType.Null)
            {
                return null;
            }

            var token = prop.Value;
            if (token.Type == JTokenType.Boolean)
            {
                return token.Value<bool>();
            }

            // Numbers count as true when non-zero. So 1 and 2 are true and 0 is false; among
            // floats, 0.5 is true and 0.0 is false.
            if (token.Type == JTokenType.Integer)
            {
                return token.Value<long>() != 0;
            }

            if (token.Type == JTokenType.Float)
            {
                return Math.Abs(token.Value<double>()) > 0;
            }

            // Strings are trimmed and compared ignoring case, so " Off " gives false and "TRUE"
            // gives true. Values such as "yes" or "2" fall through to null, so the caller moves on
            // to its next source.
            if (token.Type == JTokenType.String)
            {
                var s = (token.Value<string>() ?? string.Empty).Trim();
                if (s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase) || s.Equals("off", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                if (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("on", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a service rule back to the client DTO, replacing null Conditions, ValueIds and
        /// TourScopes with empty arrays so the client always receives arrays.
        /// </summary>
        private static JsonQuestionRuleSaveItem MapRuleToJson(QuestionRuleSaveItem rule)
        {
            return new JsonQuestionRuleSaveItem
            {
                QuestionRuleID = rule.QuestionRuleID,
                IsActive = rule.IsActive,
                RuleName = rule.RuleName,
                RuleDescription = rule.RuleDescription,
                Conditions = (rule.Conditions ?? new List<QuestionConditionSaveItem>()).Select(c => new JsonQuestionConditionSave
                {
                    QuestionConditionTypeID = c.QuestionConditionTypeID,
                    QuestionMatchTypeID = c.QuestionMatchTypeID,
                    ValueIds = c.ValueIds != null ? c.ValueIds.ToArray() : new int[0],
                    TourScopes = (c.TourScopes ?? new List<QuestionTourScopeSaveItem>()).Select(s => new JsonQuestionTourScopeSave
                    {
                        TourID = s.TourID,
                        SubTourID = s.SubTourID,
                        PackageNo = s.PackageNo
                    }).ToArray()
                }).ToArray()
            };
        }
    }
}
