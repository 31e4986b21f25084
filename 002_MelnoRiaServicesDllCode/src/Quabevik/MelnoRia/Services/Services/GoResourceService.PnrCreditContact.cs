/*
 * Wraps the PNR credit, contact verification, address form, settings and payment endpoints in
 * calls that each return a Result instead of throwing. Each method fills a GoConstants.GoUrls (or
 * Urls) format string, sends it through the inherited GetRequest, PostRequest or PutRequest, reads
 * the body as text and maps it to DidSucceed plus an optional ResponseObject. Most methods show an
 * error toast when the transport reports a network problem and set IsNetworkProblem so callers can
 * tell it apart from a server rejection. Exceptions raised inside the try blocks are sent to
 * GoAppCenter and turned into a failed Result. Some methods also store what they parse in shared
 * singletons: BookingSaleInfo.Instance for credit details, and GoResourceManager.GoInstance for
 * states and settings.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.Helpers;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Services
{
    public partial class GoResourceService : ResourceService, IGoResourceService
    {
        /// <summary>
        /// Asks the server whether the OTP is valid for a credit PNR. Both values go into the URL
        /// and no body is sent. On a successful call, ResponseObject holds a bool rather than the
        /// raw text.
        /// </summary>
        public async Task<Result> PNRCreditValidateOTP(string CreditPNR, string OTP)
        {
            try
            {
                // The PNR fills the first placeholder and the OTP the second, so the format string
                // must keep that order.
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRCreditValidateOTP, CreditPNR, OTP), true);
                // The null-conditional comparison lets a null response fall to the else branch.
                // There, reading IsNetworkProblem on null throws, and the catch below turns that
                // into the generic failure.
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    // A null body skips every return here and reaches the failure result at the
                    // end of the method.
                    if (content != null)
                    {
                        // The body is lowercased and compared to the literal true. "True" or
                        // "TRUE" give true, while a quoted JSON string such as "\"true\"", or any
                        // other text, gives false. The call still counts as succeeded in that
                        // case.
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = content?.ToString()?.ToLower() == "true" ? true : false
                        };
                    }
                }
                else
                {
                    // A transport-level network failure is the only case that shows the no-network
                    // toast. It is also the only case that returns IsNetworkProblem = true.
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    // Any other non-success response, such as a server error, fails quietly
                    // without a toast.
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                // Parsing and transport exceptions are reported and then swallowed, so execution
                // continues to the failure result below.
                GoAppCenter.Instance.SendException(ex);
            }

            // Reached after an exception or when a successful response has a null body.
            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Loads the sale and contact details for a credit PNR, checked against the passenger's
        /// last name and email. The parsed sale, contact details and PNR are stored in
        /// BookingSaleInfo.Instance. On success, the raw JSON text is returned as ResponseObject.
        /// </summary>
        public async Task<Result> PNRCreditDetails(string CreditPNR, string Email, string LastName)
        {
            try
            {
                // The arguments are passed as PNR, last name, email, which is not the order of the
                // method parameters. The format placeholders must follow this order.
                Result<HttpResponseMessage> responseObject = await GetRequest(string.Format(GoConstants.GoUrls.PNRCreditDetails, CreditPNR, LastName, Email), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // JObject.Parse throws on a body that is not a JSON object, such as an
                        // empty string or an array. That exception lands in the outer catch.
                        JObject json = JObject.Parse(content);
                        // A "data" token with no children, such as {} or null, leads to the 501
                        // result. If the "data" key is missing entirely, indexing returns null and
                        // HasValues throws, which the catch turns into the generic failure.
                        if (json != null && json["data"].HasValues)
                        {
                            // Only the data.sales subtree is mapped to Sales. If "sales" is
                            // absent, calling ToString on null throws and the method returns the
                            // generic failure.
                            Sales sales = JsonConvert.DeserializeObject<Sales>((json["data"]["sales"]).ToString());

                            if (sales != null)
                            {
                                // The three singleton fields are written together and only after
                                // Sales parsed to a non-null value. A failed lookup therefore
                                // leaves the previous booking's values in place.
                                BookingSaleInfo.Instance.SaleDetails = sales;
                                // Contact details come from data.contacts through DeserializeJson,
                                // which never throws. A missing or partial contact block gives an
                                // empty placeholder instead.
                                BookingSaleInfo.Instance.ContactDetails = DeserializeJson(json);
                                BookingSaleInfo.Instance.PNR = CreditPNR;

                                return new Result
                                {
                                    DidSucceed = true,
                                    ResponseObject = content
                                };
                            }
                            else
                            {
                                return new Result
                                {
                                    DidSucceed = false
                                };
                            }
                        }
                        else
                        {
                            // ErrorCode "501" marks a response that parsed but had empty data, so
                            // callers can tell it apart from transport or parse failures, which
                            // carry no code.
                            return new Result
                            {
                                DidSucceed = false,
                                ErrorCode = "501",
                            };
                        }
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Requests an OTP for a PNR's contact phone number, with the PNR and mobile number placed
        /// in the URL. On success, the parsed PNRCreditOtpResponse is returned as ResponseObject.
        /// </summary>
        public async Task<Result> PNRContactPhoneOTP(string PNR, string Mobile)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRContactPhoneOTP, PNR, Mobile), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // JsonConvert returns null for a body such as "null". That case is
                        // reported as a plain failure below rather than a network problem.
                        PNRCreditOtpResponse otpResponse = JsonConvert.DeserializeObject<PNRCreditOtpResponse>(content);
                        if (otpResponse != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = otpResponse
                            };
                        }
                        else
                        {
                            return new Result
                            {
                                DidSucceed = false,
                                ResponseObject = null,
                                IsNetworkProblem = false
                            };
                        }
                    }
                    else
                    {
                        // A null body fails explicitly here, while the sibling validate methods
                        // fall through to the final return. Both paths produce the same failure
                        // fields.
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Follows the same request and response steps as PNRContactPhoneOTP, but sends the OTP to
        /// the contact email. The PNR fills the first URL placeholder and the email the second.
        /// </summary>
        public async Task<Result> PNRContactEmailOTP(string PNR, string Email)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRContactEmailOTP, PNR, Email), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // The email and phone OTP endpoints share one response type, so callers
                        // can handle both results the same way.
                        PNRCreditOtpResponse otpResponse = JsonConvert.DeserializeObject<PNRCreditOtpResponse>(content);
                        if (otpResponse != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = otpResponse
                            };
                        }
                        else
                        {
                            return new Result
                            {
                                DidSucceed = false,
                                ResponseObject = null,
                                IsNetworkProblem = false
                            };
                        }
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Validates the contact OTP for a PNR. It uses the same true-text rule and failure mapping
        /// as PNRCreditValidateOTP, against a different endpoint.
        /// </summary>
        public async Task<Result> PNRContactValidateOTP(string PNR, string OTP)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRContactValidateOTP, PNR, OTP), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // As in the credit OTP check, only a body equal to true, ignoring case,
                        // yields true. An unquoted true works, but a JSON-quoted one does not.
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = content?.ToString()?.ToLower() == "true" ? true : false
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Posts to the count endpoint for a PNR and reads the body as an integer. ResponseObject
        /// is true only when that integer is zero.
        /// </summary>
        public async Task<Result> PNRUpdateCount(string PNR)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRUpdateCount, PNR), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // The inner try keeps a malformed count from reaching the outer catch. A
                        // body that is not a number returns DidSucceed false without
                        // IsNetworkProblem being set here.
                        try
                        {
                            // Int32 parsing allows surrounding whitespace. For example, "0" gives
                            // true and " 3 " gives false. An empty or quoted body such as "\"0\""
                            // throws FormatException, and "99999999999" throws OverflowException.
                            // Both are handled by the catch below.
                            int count = Convert.ToInt32(content);
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = count == 0
                            };
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                            return new Result
                            {
                                DidSucceed = false
                            };
                        }
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Posts a status update for the PNR's contact. On success, ResponseObject is true only
        /// when the body reads true, ignoring case.
        /// </summary>
        public async Task<Result> PNRContactUpdateStatus(string PNR)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PNRContactUpdateStatus, PNR), true);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = content?.ToString()?.ToLower() == "true" ? true : false
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Downloads the state list and caches it in GoResourceManager.GoInstance.StatesCodes.
        /// Unlike most methods here, this one shows no toast and never sets IsNetworkProblem, so
        /// every failure looks the same to the caller.
        /// </summary>
        public async Task<Result> FetchStates()
        {
            try
            {
                Result<HttpResponseMessage> response = await GetRequest(GoConstants.GoUrls.FetchStates, true);
                // A null or unsuccessful response, or a response with no content, skips straight
                // to the failure result.
                if (response != null && response.DidSucceed)
                {
                    if (response?.ResponseObject?.Content != null)
                    {
                        var content = await response.ResponseObject.Content.ReadAsStringAsync();
                        // Parse throws on an empty or non-object body. Indexing returns null when
                        // there is no "data" key.
                        JToken jArray = JObject.Parse(content)["data"];
                        {
                            // When "data" is absent, the previously cached StatesCodes stay
                            // untouched, and the method still reports success.
                            if (jArray != null)
                            {
                                // ToObject throws if "data" is not an array of objects shaped like
                                // States. The exception is caught and the cached list is left as
                                // it was.
                                GoResourceManager.GoInstance.StatesCodes =
                                    jArray.ToObject<List<States>>();
                            }
                        }
                        return new Result()
                        {
                            DidSucceed = true
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result()
            {
                DidSucceed = false
            };
        }

        /// <summary>
        /// Submits a passenger's address form. An existing address key selects an update, and no
        /// key selects a create. PostData is sent as the request body either way.
        /// </summary>
        public async Task<Result> SendHLOKForm(string PaxKey, string PaxAddress, Models.PassengerAddressRequest PostData)
        {
            try
            {
                Result<HttpResponseMessage> responseObject;
                // For example, PaxAddress "" or null sends a POST to the create URL with only
                // PaxKey. A non-empty value sends a PUT to the update URL with both keys.
                if (!string.IsNullOrEmpty(PaxAddress))
                {
                    responseObject = await PutRequest(string.Format(GoConstants.GoUrls.PutHLOKForm, PaxKey, PaxAddress), true, PostData);
                }
                else
                {
                    responseObject = await PostRequest(string.Format(GoConstants.GoUrls.PostHLOKForm, PaxKey), true, PostData);
                }

                // The response body is read but ignored. Success depends only on the call
                // succeeding and the body being non-null.
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                        return new Result()
                        {
                            DidSucceed = true
                        };
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Posts the address form for the G8 variant to a fixed URL with no placeholders. Success
        /// comes from the isSuccess flag in the response body, not from the HTTP outcome alone.
        /// </summary>
        public async Task<Result> G8SendHLOKForm(G8PassengerAddressRequest PostData)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(GoConstants.GoUrls.G8PostHLOKForm, true, PostData);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        // Despite its name, this variable holds the address response, not an OTP
                        // response.
                        G8PassengerAddressResponse otpResponse = JsonConvert.DeserializeObject<G8PassengerAddressResponse>(content);

                        // A successful call whose body parses to null, or has isSuccess false,
                        // returns DidSucceed false with no payload and no network flag.
                        return new Result
                        {
                            DidSucceed = otpResponse != null ? otpResponse.isSuccess : false
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Builds popup contact details from data.contacts.P in the credit details JSON. It
        /// combines the email, the name and one phone number chosen by type. It never throws:
        /// errors are reported and give an empty ContactDetailsForPopup.
        /// </summary>
        ContactDetailsForPopup DeserializeJson(JObject json)
        {
            try
            {
                // If "data" is missing, this indexing throws, and the catch below turns it into
                // the empty default.
                JToken contacts = json["data"]["contacts"];
                string contact = string.Empty;
                // All four tokens must exist. Otherwise an empty email, an empty phone list and a
                // new Name are returned instead of partial data.
                if (contacts != null && contacts["P"] != null && contacts["P"]["emailAddress"] != null && contacts["P"]["name"] != null && contacts["P"]["phoneNumbers"] != null)
                {
                    string email = (contacts["P"]["emailAddress"])?.ToString();

                    // A phoneNumbers value that is not an array leaves contact empty.
                    if (contacts["P"]["phoneNumbers"] is JArray)
                    {
                        foreach (var item in contacts["P"]["phoneNumbers"])
                        {
                            // Every entry of type "1" overwrites contact, so the last one wins.
                            // With entries of types "1", "2", "1", the third is used. An entry
                            // without a "type" key throws and the method returns the empty
                            // default.
                            if ("1" == ((item["type"]).ToString()))
                            {
                                contact = ((item)).ToString();
                            }
                        }
                    }
                    // When no type "1" entry was found, contact is the empty string.
                    // Deserialization then yields null, and the list below holds a single null
                    // element.
                    PhoneNumber phoneNumber = JsonConvert.DeserializeObject<PhoneNumber>(contact);
                    Name name = JsonConvert.DeserializeObject<Name>((contacts["P"]["name"])?.ToString());

                    return new ContactDetailsForPopup(email, new List<PhoneNumber> { phoneNumber }, name);
                }
                else
                {
                    return new ContactDetailsForPopup(string.Empty, new List<PhoneNumber>(), new Name());
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Reached only after an exception inside the try block.
            return new ContactDetailsForPopup();
        }
        /// <summary>
        /// Fetches the credit file settings through the shared ResourceSettings endpoint and stores
        /// them in GoResourceManager.GoInstance.GoPNRCreditSetting. The stored model holds an
        /// Enabled flag and an organization code list, which is never null.
        /// </summary>
        public async Task<Result> GetMelnoRiaCreditFileSettings()
        {
            try
            {
                // The request names a settings category path. The server returns that category's
                // content, which this method then reads as XML.
                Result<HttpResponseMessage> response = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Payment\\MelnoRiaCreditFileSettings"));

                if (response != null && response.DidSucceed)
                {
                    if (response.ResponseObject?.Content != null)
                    {
                        var content = await response.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(content))
                        {
                            // The XML is carried as text under data.data. If either level is
                            // missing, the null-conditional chain gives null and the method falls
                            // through to failure without changing the stored setting.
                            var settingsToken = JObject.Parse(content)?["data"]?["data"]?.ToString();
                            // The XML service is resolved before the token is checked, so a
                            // resolution error still ends in the outer catch.
                            var xmlParser = IOCHelper.Instance.Resolve<IXmlSerializationService>("");
                            if (!string.IsNullOrEmpty(settingsToken))
                            {
                                // A null result from the XML deserializer is not treated as an
                                // error. Enabled then becomes false and the code list empty, and
                                // the method still stores the setting and reports success.
                                var goSettings = xmlParser.DeserializeXml<MelnoRiaCreditFileSettings>(settingsToken);

                                List<string> OrganizationCodeList = new List<string>();
                                // A missing or empty OrganizationCode list compares as false here,
                                // so an empty list is stored rather than null.
                                if (goSettings?.OrganizationCodes?.OrganizationCode?.Count > 0)
                                {
                                    OrganizationCodeList = goSettings?.OrganizationCodes?.OrganizationCode;
                                }
                                else
                                {
                                    OrganizationCodeList = new List<string>();
                                }
                                bool isEnable = false;
                                try
                                {
                                    // A null Enabled converts to false. A value Convert cannot
                                    // read as a boolean throws, is reported, and also leaves the
                                    // feature disabled.
                                    isEnable = Convert.ToBoolean(goSettings?.Enabled);
                                }
                                catch (Exception ex)
                                {
                                    GoAppCenter.Instance.SendException(ex);
                                    isEnable = false;
                                }

                                GoResourceManager.GoInstance.GoPNRCreditSetting = new MelnoRiaCreditFileSettingsModel
                                {
                                    Enabled = isEnable,
                                    OrganizationCodes = OrganizationCodeList
                                };

                                return new Result()
                                {
                                    DidSucceed = true
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result()
            {
                DidSucceed = false
            };
        }
        /// <summary>
        /// Fetches the international check-in settings through the same ResourceSettings endpoint.
        /// The sector list is stored in GoResourceManager.GoInstance.CheckinRestrictionSectors.
        /// </summary>
        public async Task<Result> GetMelnoRiaInternationalCheckinSettings()
        {
            try
            {
                Result<HttpResponseMessage> response = await PostRequest(Urls.ResourceSettings, true, new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaInternationalCheckinSettings"));

                if (response != null && response.DidSucceed)
                {
                    if (response.ResponseObject?.Content != null)
                    {
                        var content = await response.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(content))
                        {
                            // As with the credit settings, the XML text lives under data.data. If
                            // it is missing or empty, the method returns failure and the stored
                            // sectors are not changed.
                            var settingsToken = JObject.Parse(content)?["data"]?["data"]?.ToString();
                            var xmlParser = IOCHelper.Instance.Resolve<IXmlSerializationService>("");
                            if (!string.IsNullOrEmpty(settingsToken))
                            {
                                var goSettings = xmlParser.DeserializeXml<MelnoRiaInternationalCheckinSettings>(settingsToken);
                                // Once the XML text is present, both branches report success. A
                                // missing, empty or unparsed sector list stores an empty list, so
                                // readers never see null from this method.
                                if (goSettings?.InternationalSectors?.Sector?.Count > 0)
                                {
                                    GoResourceManager.GoInstance.CheckinRestrictionSectors = goSettings.InternationalSectors.Sector;
                                    return new Result()
                                    {
                                        DidSucceed = true
                                    };
                                }
                                else
                                {
                                    GoResourceManager.GoInstance.CheckinRestrictionSectors = new List<string>();
                                    return new Result()
                                    {
                                        DidSucceed = true
                                    };
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result()
            {
                DidSucceed = false
            };
        }

        /// <summary>
        /// Posts a manual payment update. PaymentType true selects the authorization endpoint, and
        /// false, the default, selects the decline endpoint. The request is sent as the body, and
        /// success carries no payload.
        /// </summary>
        public async Task<Result> ManualPaymentUpdate(ManualPaymentUpdateModel request, bool PaymentType = false)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(PaymentType == true ? GoConstants.GoUrls.ManuallyPaymentAuthorization : GoConstants.GoUrls.ManuallyPaymentDecline, true, request);
                if (responseObject?.DidSucceed == true)
                {
                    // The body is read only to check that it is not null. Its text is not
                    // inspected.
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = null
                        };
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// Posts the pre-travel health model. The outcome depends only on DidSucceed. The body is
        /// never read, no toast is shown, and IsNetworkProblem is never set, even after a network
        /// failure.
        /// </summary>
        public async Task<Result> AddPreCovid(PreCovidModel model)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(GoConstants.GoUrls.AddPreCovid, true, model);
                if (responseObject?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
            catch (Exception ex)
            {
                // Unlike its neighbours, this method returns from inside the catch. The outcome is
                // the same failure shape.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// Starts a UPI payment for a booking. PaymentKey fills the first URL placeholder, PNR the
        /// second, and PostData is the body. On success, the parsed UPIPaymentInitialResponse is
        /// returned as ResponseObject.
        /// </summary>
        public async Task<Result> UPIPaymentInitial(UPIpaymentInitialRequest PostData, string PaymentKey, string PNR)
        {
            try
            {
                Result<HttpResponseMessage> responseObject = await PostRequest(string.Format(GoConstants.GoUrls.UPIPaymentInitial, PaymentKey, PNR), true, PostData);
                if (responseObject?.DidSucceed == true)
                {
                    var content = await responseObject.ResponseObject.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        UPIPaymentInitialResponse upiPaymentInitialResponse = JsonConvert.DeserializeObject<UPIPaymentInitialResponse>(content);

                        // A body that deserializes to null skips this return and ends in the plain
                        // failure at the bottom, with no network flag.
                        if (upiPaymentInitialResponse != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = upiPaymentInitialResponse
                            };
                        }
                    }
                }
                else
                {
                    if (responseObject.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });

                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }

                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null,
                        IsNetworkProblem = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }
    }
}
