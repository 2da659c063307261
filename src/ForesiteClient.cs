/*
 * Wraps a JSON web service over HTTP for projects, notifications, locations, work phases, material
 * batches, drawing register documents and folders, document uploads and QR code images. Most
 * methods build an HttpRequestMessage under ApiPath, pass it through ApplyAuthHeader, send it
 * synchronously on the shared ApiClient and deserialize the reply with Newtonsoft.Json. Settings
 * such as ApiPath, ClientId, ClientSecret and AuthToken live in
 * ElectricalApplication.Cache.GlobalObjects, so they must be set before the requests that read
 * them. List calls go through GetPagedData, and most write calls go through SendRequest, which
 * turns a failed status into an exception built from the error body. FormatException and
 * BuildExceptionMessage flatten the AggregateException that blocking on a task produces.
 */
using alleBex.Core.Revit.ForesiteApi.Responses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace alleBex {
    internal static class ForesiteClient {
        const string Guid_API = "C939FDD9-D267-3877-7AB1-A4D6AAFA4C65";
        const string Guid_AccessToken = "7BE35580-F468-20BF-9B96-13B0CAFA0D02";
        const string Guid_RefreshToken = "8DB237D0-2636-8712-803F-123DCCE0E0D6";
        const string Guid_BearerToken = "C9106472-F791-B400-C965-AD9C42E01EEF";
        const string Guid_ProductName = "4C02A3A5-09B6-8A02-97D1-5FB2F8436280";
        const string Guid_UserEmail = "9C446FB8-01B7-9834-75C9-099B4205ED49";

        internal const string BreadcrumbSeparator = " > ";

        static string _ProductName;
        static bool _IsOnline;

        internal static string ProductName {
            get => _ProductName;
            set => _ProductName = value;
        }
        internal static string ServiceUrl => StringTable.Get(75414);
        internal static bool IsOnline {
            get => _IsOnline;
            set => _IsOnline = value;
        }
        /// <summary>
        /// Keeps one HttpClient in the global object cache so every request reuses it. If the slot
        /// is empty or holds something other than an HttpClient, the `as` cast gives null and a new
        /// client is created and stored under the same key.
        /// </summary>
        internal static HttpClient ApiClient {
            get {
                HttpClient client = ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75431)] as HttpClient;
                if (client == null) {
                    client = new HttpClient();
                    ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75431)] = client;
                }
                return client;
            }
        }

        /// <summary>
        /// Falls back to a default string-table entry when the cached template has no value, so
        /// callers never have to check for an empty template.
        /// </summary>
        internal static string QrCodeUrlTemplate {
            get => (ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75504)] as string).IfNoValue(StringTable.Get(75577));
            set => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75504)] = value;
        }
        /// <summary>
        /// Returns an empty string rather than null when nothing is cached, or when the cached
        /// value is not a string. That keeps concatenation and JSON serialization free of nulls.
        /// </summary>
        internal static string ClientSecret {
            get => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75638)] as string ?? string.Empty;
            set => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75638)] = value;
        }
        internal static string ClientId {
            get => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75711)] as string ?? string.Empty;
            set => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75711)] = value;
        }
        /// <summary>
        /// Reads like QrCodeUrlTemplate: the cached path wins when it has a value, otherwise a
        /// string-table default is used. Every endpoint URL in this class starts with this value.
        /// </summary>
        internal static string ApiPath {
            get => (ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75784)] as string).IfNoValue(StringTable.Get(75857));
            set => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75784)] = value;
        }
        /// <summary>
        /// Empty until a token is stored. ApplyAuthHeader reads it on every request, so a token
        /// change takes effect on the next call.
        /// </summary>
        internal static string AuthToken {
            get => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75910)] as string ?? string.Empty;
            set => ElectricalApplication.Cache.GlobalObjects[StringTable.Get(75910)] = value;
        }

        /// <summary>
        /// Call once per request, after the URI is set and before sending. It logs the method and
        /// URI, then adds a header built from the product name and version. When useToken is true
        /// it also sets the Authorization header from the current AuthToken. Each call site decides
        /// useToken with a ConstantTable entry compared to zero.
        /// </summary>
        internal static void ApplyAuthHeader(this HttpRequestMessage request, bool useToken = true) {
            ElectricalApplication.Cache.ApiCache?.Debug(string.Format(StringTable.Get(35496), request.Method, request.RequestUri));
            request.Headers.Add(StringTable.Get(75983), string.Concat(CultureInfoProvider.ProductName, StringTable.Get(76004), Product.Version));
            if (useToken) {
                request.Headers.Authorization = new AuthenticationHeaderValue(StringTable.Get(76007), AuthToken);
            }
        }
        /// <summary>
        /// Reads a list one page at a time. Each request formats the path with a constant and the
        /// number of items collected so far. The loop stops when the collected count reaches the
        /// Count reported by the server, or when a page comes back empty, which prevents looping
        /// forever if Count is too high. For example, with Count 250 and pages of 100, 100 and 50
        /// items, the third page brings the total to 250 and the loop ends.
        /// </summary>
        private static TItem[] GetPagedData<TResponse, TItem>(string path, Func<TResponse, IEnumerable<TItem>> getResult) where TResponse : PagedDataBase {
            ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76020), typeof(TResponse).Name, StringTable.Get(76053), typeof(TItem).Name));
            var results = new List<TItem>();
            int pageCount;
            int totalCount;
            do {
                using (var request = new HttpRequestMessage(HttpMethod.Get,
                    string.Format(StringTable.Get(76060), path, ConstantTable.Get(16996), results.Count))) {
                    request.ApplyAuthHeader(ConstantTable.Get(17000) != 0);
                    // `.Result` blocks the calling thread. A failed send surfaces as an
                    // AggregateException, which BuildExceptionMessage knows how to unwrap.
                    var response = ApiClient.SendAsync(request).Result;
                    response.EnsureSuccessStatusCode();
                    var parentResult = response.Content.ReadAsStringAsync().Result;
                    var data = JsonConvert.DeserializeObject<TResponse>(parentResult);
                    // A null body is logged together with its raw text, and the items gathered so
                    // far are returned. Because `break` skips the loop test, totalCount is never
                    // read on this path.
                    if (data == null) {
                        ElectricalApplication.Cache.ApiCache?.Error(StringTable.Get(76103));
                        ElectricalApplication.Cache.ApiCache?.Error(parentResult);
                        break;
                    }
                    // The selector picks the item collection out of the page wrapper.
                    // Materializing it once lets the same array serve both the result list and the
                    // page count.
                    var items = getResult(data).ToArray();
                    results.AddRange(items);
                    pageCount = items.Length;
                    totalCount = data.Count;
                }
            }
            while (results.Count < totalCount && pageCount > 0);
            ElectricalApplication.Cache.ApiCache?.Info(string.Format(StringTable.Get(76190), results.Count));
            return results.ToArray();
        }
        /// <summary>
        /// The body is read before EnsureSuccessStatusCode so that the error text is still
        /// available in the catch block. On failure the body is parsed as Error; a body that is not
        /// JSON, or is null JSON, becomes an empty Error. The new message is Error.Message, or the
        /// original message when that is null, followed by every string in Errors, joined by a
        /// separator. For example, Message "Invalid" with Errors {name: [required], code: [too
        /// long]} gives Invalid, required, too long. A failure inside SendAsync happens outside the
        /// try, so it propagates without this parsing.
        /// </summary>
        private static string SendRequest(HttpRequestMessage request) {
            var response = ApiClient.SendAsync(request).Result;
            var parentResult = string.Empty;
            try {
                ElectricalApplication.Cache.ApiCache?.Debug(string.Format(StringTable.Get(76213), (int)response.StatusCode, response.StatusCode));
                parentResult = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex) {
                ElectricalApplication.Cache.ApiCache?.Error(ex);
                ElectricalApplication.Cache.ApiCache?.Error(parentResult);
                Error error;
                try {
                    error = JsonConvert.DeserializeObject<Error>(parentResult) ?? new Error();
                } catch (JsonException) {
                    error = new Error();
                }
                throw new Exception(string.Join(StringTable.Get(69615), new string[] { error.Message ?? ex.Message }
                    .Concat((error.Errors ?? new Dictionary<string, List<string>>()).SelectMany(kvp => kvp.Value))));
            }
            return parentResult;
        }
        /// <summary>
        /// Fetches a project by id. When the response status equals the ConstantTable 17012 entry,
        /// the exception filter swallows the failure and null is returned. Any other failed status
        /// throws. The log line appends an extra fragment when the result is null.
        /// </summary>
        internal static Project CreateProject(string projectId) {
            ElectricalApplication.Cache.ApiCache?.Info(StringTable.Get(76232));
            using (var request = new HttpRequestMessage(HttpMethod.Get, string.Concat(ApiPath, StringTable.Get(76253), projectId))) {
                request.ApplyAuthHeader(ConstantTable.Get(17008) != 0);
                var response = ApiClient.SendAsync(request).Result;
                Project result = null;
                try {
                    response.EnsureSuccessStatusCode();
                    result = JsonConvert.DeserializeObject<Project>(response.Content.ReadAsStringAsync().Result);
                }
                catch when ((int)response.StatusCode == ConstantTable.Get(17012)) { }
                var log = ElectricalApplication.Cache.ApiCache;
                if (log != null) {
                    string[] logValues = new string[] {
                        StringTable.Get(76288),
                        projectId,
                        StringTable.Get(3078),
                        result == null ? StringTable.Get(76305) : string.Empty,
                        StringTable.Get(76312),
                    };
                    log.Info(string.Concat(logValues));
                }
                return result;
            }
        }
        /// <summary>
        /// Turns both a null result and any exception into false, so callers cannot tell a missing
        /// project from a failed request.
        /// </summary>
        internal static bool TryCreateProject(string projectId, out Project result) {
            try {
                result = CreateProject(projectId);
                return result != null;
            } catch {
                result = null;
                return false;
            }
        }
        /// <summary>
        /// Lists projects for the current ClientId. If ClientId is not set, an empty string is
        /// concatenated into the path.
        /// </summary>
        internal static Project[] GetProjects() {
            return GetPagedData<Projects, Project>(string.Concat(ApiPath, StringTable.Get(76325), ClientId), p => p.Items);
        }
        internal static Project GetProject(string description) {
            ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76380), description));
            // Posts the description together with the client id and secret, then returns the
            // project from the reply. Newtonsoft keeps the anonymous property names as written, so
            // the JSON carries description, ClientId and ClientSecret. Failures throw through
            // SendRequest.
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(76413)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17048) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(new { description, ClientId, ClientSecret }), Encoding.UTF8, StringTable.Get(76446));
                var result = JsonConvert.DeserializeObject<Project>(SendRequest(request));
                ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76479), result != null ? result.Id : string.Empty));
                return result;
            }
        }
        /// <summary>
        /// Starts a materials batch for the project and returns its BatchId. The result is an empty
        /// string when the reply deserializes to null.
        /// </summary>
        internal static string SubmitMaterialsBatch(string projectId) {
            ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76504), projectId));
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(76549)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17052) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(new {
                    projectId,
                    source = StringTable.Get(76606),
                    version = Convert.ToString(NumberFormatter.Format(CultureInfoProvider.Culture))
                }), Encoding.UTF8, StringTable.Get(76446));
                var batchStart = JsonConvert.DeserializeObject<MaterialsBatchStart>(SendRequest(request));
                var batchId = batchStart == null ? string.Empty : batchStart.BatchId;
                ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76617), batchId));
                return batchId;
            }
        }
        /// <summary>
        /// batch.Materials must be non-null, because its Length is read for the log before anything
        /// is sent. The reply body is discarded, and only a failure status matters.
        /// </summary>
        internal static void UploadMaterialsBatch(MaterialsBatch batch) {
            ElectricalApplication.Cache.ApiCache?.Info(string.Format(StringTable.Get(76646), StringTable.Get(76691), batch.Materials.Length));
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(76728)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17056) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(batch), Encoding.UTF8, StringTable.Get(76446));
                SendRequest(request);
            }
        }
        /// <summary>
        /// Uses an HTTP method name taken from the string table. On failure it logs and rethrows
        /// with `throw;`, which keeps the original stack trace.
        /// </summary>
        internal static void AcknowledgeNotification(string notificationId) {
            ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(76811), notificationId));
            using (var request = new HttpRequestMessage(new HttpMethod(StringTable.Get(76862)), string.Concat(ApiPath, StringTable.Get(76873), notificationId, StringTable.Get(76932)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17060) != 0);
                var response = ApiClient.SendAsync(request).Result;
                try {
                    response.EnsureSuccessStatusCode();
                }
                catch (Exception ex) {
                    ElectricalApplication.Cache.ApiCache?.Error(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Fetches every page, then counts unread and remaining notifications only for the log. The
        /// full array is returned unchanged.
        /// </summary>
        internal static Notification[] GetNotifications() {
            ElectricalApplication.Cache.ApiCache?.Info(StringTable.Get(76951));
            var notifications = GetPagedData<Notifications, Notification>(string.Concat(ApiPath, StringTable.Get(76984)), n => n.Items);
            var unreadCount = notifications.Count(n => n.IsUnread);
            ElectricalApplication.Cache.ApiCache?.Info(string.Format(StringTable.Get(77099), unreadCount, notifications.Length - unreadCount));
            return notifications;
        }
        /// <summary>
        /// Builds a flat list of the whole location tree, depth first. Each level is fetched by
        /// parent id, starting from the root with a null parent, and its items are added before
        /// their descendants. Path joins the parent's path and the item's Code; FullName joins the
        /// parent's full name and the item's Name. The root's empty parent strings add no leading
        /// separator, so a root with code B1 and a child with code L2 gives the child a Path of B1,
        /// the separator, then L2.
        /// </summary>
        internal static Location[] GetLocations(string projectId) {
            var locations = new List<Location>();
            void CollectLocations(string parentId, string parentPath, string parentName) {
                var items = GetLocations(projectId, parentId).ToArray();
                foreach (var item in items) {
                    item.ParentPath = parentPath;
                    item.ParentName = parentName;
                    // Path is built from Code while FullName is built from Name. The overload
                    // below fills a missing Name from Code, so FullName parts are not empty when
                    // Code is set.
                    item.Path = string.Concat(parentPath.HasNoValue() ? string.Empty : string.Concat(parentPath, StringTable.Get(103010)), item.Code);
                    item.FullName = string.Concat(!parentName.HasNoValue() ? string.Concat(parentName, StringTable.Get(103010)) : string.Empty, item.Name);
                }
                locations.AddRange(items);
                // Only items flagged HasChildren trigger another round of paged requests, and each
                // of them receives its own path and full name as the next parent values.
                foreach (var location in items.Where(l => l.HasChildren)) {
                    CollectLocations(location.Id, location.Path, location.FullName);
                }
            }
            CollectLocations(null, string.Empty, string.Empty);
            return locations.ToArray();
        }
        /// <summary>
        /// Adds the parent query only when parentId has a value, so the root call lists top-level
        /// locations. Names that have no value are replaced with the Code in place, before the
        /// array is returned.
        /// </summary>
        private static Location[] GetLocations(string projectId, string parentId) {
            var parentQuery = parentId.HasNoValue() ? string.Empty : string.Concat(StringTable.Get(77146), parentId);
            var locations = GetPagedData<Locations, Location>(string.Concat(ApiPath, StringTable.Get(77183), projectId, parentQuery), p => p.Items);
            locations
                .Where(l => l.Name.HasNoValue())
                .ForEach(l => {
                    l.Name = l.Code;
                });
            return locations;
        }
        internal static WorkPhase[] GetWorkPhases(string projectId) {
            var folderPath = string.Concat(ApiPath, StringTable.Get(77240), projectId);
            return GetPagedData<WorkPhases, WorkPhase>(folderPath, p => p.Items);
        }
        /// <summary>
        /// Narrows the server query by project number and revision when those are given, then
        /// filters locally by category using IsSameText. The local filter is replaced rather than
        /// combined: when both values are given, only Revision is checked locally, while the number
        /// still limits the server query. Returns null when nothing matches.
        /// </summary>
        internal static DrawingRegisterDocument FindDrawingRegisterDocument(string projectId, string category, string projectNumber, string revision) {
            var numberQuery = string.Empty;
            var revisionQuery = string.Empty;
            Func<DrawingRegisterDocument, bool> filter = d => true;
            if (!projectNumber.HasNoValue()) {
                numberQuery = string.Concat(StringTable.Get(77299), Uri.EscapeDataString(projectNumber));
                filter = d => d.Identifier == projectNumber;
            }
            if (!revision.HasNoValue()) {
                revisionQuery = string.Concat(StringTable.Get(77340), Uri.EscapeDataString(revision));
                filter = d => d.Revision == revision;
            }
            var path = string.Concat(new string[] { ApiPath, StringTable.Get(77369), projectId, numberQuery, revisionQuery });
            return GetPagedData<DrawingRegisterDocuments, DrawingRegisterDocument>(path, p => p.Items)
                .Where(d => d.Category.IsSameText(category))
                .FirstOrDefault(filter);
        }
        /// <summary>
        /// Creates a record in the given folder, tagged with the same source string as the other
        /// write calls, and returns the created record parsed from the reply.
        /// </summary>
        internal static DrawingRegisterDocument CreateDrawingRegisterDocument(string folderId, string category, string projectNumber, string revision, string description) {
            ElectricalApplication.Cache.ApiCache?.Info(StringTable.Get(77428));
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(77487)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17088) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(new { folderId, category, projectNumber, revision, description, source = StringTable.Get(76606) }), Encoding.UTF8, StringTable.Get(76446));
                return JsonConvert.DeserializeObject<DrawingRegisterDocument>(SendRequest(request));
            }
        }
        internal static DrawingRegisterDocument UpdateDrawingRegisterDocument(string recordId, string folderId, string revision, string description) {
            ElectricalApplication.Cache.ApiCache?.Info(StringTable.Get(77524));
            // Uses the same custom method name as AcknowledgeNotification and addresses the record
            // by recordId. Only folder, revision, description and source are sent.
            using (var request = new HttpRequestMessage(new HttpMethod(StringTable.Get(76862)), string.Concat(ApiPath, StringTable.Get(77583), recordId))) {
                request.ApplyAuthHeader(ConstantTable.Get(17092) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(new { folderId, revision, description, source = StringTable.Get(76606) }), Encoding.UTF8, StringTable.Get(76446));
                return JsonConvert.DeserializeObject<DrawingRegisterDocument>(SendRequest(request));
            }
        }
        /// <summary>
        /// Runs in three steps. First it asks for an upload URL. Then it PUTs the file to that URL
        /// with a header taken from ETag. Finally it posts a completion call for documentId. If no
        /// URL is returned, the PUT is skipped but the final POST still runs. The PUT passes
        /// through SendRequest but not ApplyAuthHeader, so it carries neither the product header
        /// nor the token. A missing file makes File.OpenRead throw before the final POST.
        /// </summary>
        internal static void UploadDocument(string documentId, string path) {
            DocumentUploadUrl uploadUrl;
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(77622)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17096) != 0);
                request.Content = new StringContent(JsonConvert.SerializeObject(new { type = ConstantTable.Get(17100), documentId, mediaType = StringTable.Get(77685) }), Encoding.UTF8, StringTable.Get(76446));
                uploadUrl = JsonConvert.DeserializeObject<DocumentUploadUrl>(SendRequest(request));
                ElectricalApplication.Cache.ApiCache?.Debug(string.Concat(StringTable.Get(77692), uploadUrl != null ? uploadUrl.Url : string.Empty));
            }
            if (uploadUrl != null) {
                if (uploadUrl.Url != null) {
                    using (var inputStream = File.OpenRead(path))
                    using (var inputHttpContent = new StreamContent(inputStream))
                    using (var requestPUT = new HttpRequestMessage(HttpMethod.Put, uploadUrl.Url)) {
                        requestPUT.Content = inputHttpContent;
                        requestPUT.Content.Headers.Add(StringTable.Get(77723), uploadUrl.ETag);
                        SendRequest(requestPUT);
                        ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(77748), path));
                    }
                }
            }
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(77767), documentId, StringTable.Get(77804)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17104) != 0);
                SendRequest(request);
            }
        }
        internal static Image GenerateQrCodeImage(string recordId, string documentId) {
            // This is the URL encoded in the QR code, built from QrCodeUrlTemplate and documentId.
            // The two captions carry the document id and the record id.
            var imagepath = string.Concat(QrCodeUrlTemplate, StringTable.Get(77893), documentId, StringTable.Get(77952));
            ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(77993), imagepath));
            using (var request = new HttpRequestMessage(HttpMethod.Post, string.Concat(ApiPath, StringTable.Get(78046)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17108) != 0);
                var captions = new string[] {
                    string.Concat(StringTable.Get(78096), documentId),
                    string.Concat(StringTable.Get(78135), recordId),
                };
                request.Content = new StringContent(JsonConvert.SerializeObject(new {
                    format = StringTable.Get(78075),
                    content = new { url = imagepath, captions, options = StringTable.Get(78176) }
                }), Encoding.UTF8, StringTable.Get(76446));
                var item = JsonConvert.DeserializeObject<QRCode>(SendRequest(request));
                ElectricalApplication.Cache.ApiCache?.Info(string.Concat(StringTable.Get(78205), item.Text));
                // The reply carries the image as base64. Image.FromStream needs its stream to stay
                // open for the image's lifetime, so a new Bitmap copy is returned and the stream
                // and the decoded image can then be disposed.
                var pathAsBinary = Convert.FromBase64String(item.Image);
                using (var templateMemoryStream = new MemoryStream(pathAsBinary, 0, pathAsBinary.Length))
                using (var streamImage = Image.FromStream(templateMemoryStream)) {
                    return new Bitmap(streamImage);
                }
            }
        }
        /// <summary>
        /// Returns the reply as a plain array, with no paging. A failed status throws
        /// HttpRequestException from EnsureSuccessStatusCode, and a null body is logged as 0 types
        /// and returned as null.
        /// </summary>
        internal static DocumentType[] GetDocumentTypes() {
            using (var request = new HttpRequestMessage(HttpMethod.Get, string.Concat(ApiPath, StringTable.Get(78244)))) {
                request.ApplyAuthHeader(ConstantTable.Get(17128) != 0);
                var response = ApiClient.SendAsync(request).Result;
                response.EnsureSuccessStatusCode();
                var result = JsonConvert.DeserializeObject<DocumentType[]>(response.Content.ReadAsStringAsync().Result);
                ElectricalApplication.Cache.ApiCache?.Info(string.Format(StringTable.Get(78289), StringTable.Get(78318), result != null ? result.Length : 0));
                return result;
            }
        }
        /// <summary>
        /// At the root the query uses projectId, and the results keep only folders whose name
        /// matches a string-table entry, compared case-insensitively. Child levels are queried by
        /// parent id alone, with the project query dropped. The root call's includeChildren comes
        /// from ConstantTable entry 17136, and every deeper call uses entry 17208, so that entry
        /// decides whether descent continues below the first child level.
        /// </summary>
        internal static DrawingRegisterFolder[] GetDrawingRegisterFolders(string projectId) {
            var folders = new List<DrawingRegisterFolder>();
            void CollectFolders(string parentId, bool includeChildren) {
                var projectQuery = string.Concat(StringTable.Get(77340), projectId);
                var parentQuery = string.Concat(StringTable.Get(78478), parentId);
                if (parentId.HasNoValue()) {
                    parentQuery = string.Empty;
                } else {
                    projectQuery = string.Empty;
                }
                var folderPath = string.Concat(new string[] { ApiPath, StringTable.Get(78511), ClientId, projectQuery, parentQuery });
                var items = GetPagedData<DrawingRegisterFolders, DrawingRegisterFolder>(folderPath, p => p.Items);
                if (parentId.HasNoValue()) {
                    items = items.Where(f => f.Name.EqualsIgnoreCase(StringTable.Get(373220))).ToArray();
                }
                folders.AddRange(items);
                if (includeChildren) {
                    foreach (var folder in items) {
                        CollectFolders(folder.Id, ConstantTable.Get(17208) != 0);
                    }
                }
            }
            CollectFolders(null, ConstantTable.Get(17136) != 0);
            return folders.ToArray();
        }
        /// <summary>
        /// Follows the same pattern as CreateProject. A status equal to ConstantTable entry 17144
        /// gives null instead of an exception, and the log line marks a null result.
        /// </summary>
        internal static DrawingRegisterFolder GetDrawingRegisterFolder(string projectId) {
            ElectricalApplication.Cache.ApiCache?.Info(StringTable.Get(78343));
            using (var request = new HttpRequestMessage(HttpMethod.Get, string.Concat(ApiPath, StringTable.Get(78392), projectId))) {
                request.ApplyAuthHeader(ConstantTable.Get(17140) != 0);
                var response = ApiClient.SendAsync(request).Result;
                DrawingRegisterFolder result = null;
                try {
                    response.EnsureSuccessStatusCode();
                    result = JsonConvert.DeserializeObject<DrawingRegisterFolder>(response.Content.ReadAsStringAsync().Result);
                }
                catch when ((int)response.StatusCode == ConstantTable.Get(17144)) { }
                var log = ElectricalApplication.Cache.ApiCache;
                if (log != null) {
                    string[] logValues = new string[] {
                        StringTable.Get(78427),
                        projectId,
                        StringTable.Get(3078),
                        result == null ? StringTable.Get(76305) : string.Empty,
                        StringTable.Get(76312),
                    };
                    log.Info(string.Concat(logValues));
                }
                return result;
            }
        }
        /// <summary>
        /// Logs the full exception before building the short message. Trim then removes surrounding
        /// whitespace from the joined result.
        /// </summary>
        internal static string FormatException(this Exception ex) {
            ElectricalApplication.Cache.ApiCache?.Error(ex);
            return BuildExceptionMessage(ex, ConstantTable.Get(17176) != 0).Trim();
        }
        /// <summary>
        /// A non-aggregate exception yields its Message, or null when includeMessage is false. An
        /// AggregateException recurses into each inner exception, with the flag taken from a
        /// ConstantTable entry. A non-null inner text is appended as it is. When the text is null,
        /// the inner exception is logged and its message is appended after a separator. Nested
        /// aggregates are flattened the same way.
        /// </summary>
        internal static string BuildExceptionMessage(Exception ex, bool includeMessage) {
            var ae = ex as AggregateException;
            if (ae == null) {
                if (!includeMessage) {
                    return null;
                }
                return ex.Message;
            }
            var errorMessage = string.Empty;
            ae.InnerExceptions.ForEach(iex => {
                var innerMessage = BuildExceptionMessage(iex, ConstantTable.Get(108376) != 0);
                if (innerMessage != null) {
                    errorMessage = string.Concat(errorMessage, innerMessage);
                    return;
                }
                ElectricalApplication.Cache.ApiCache?.Error(iex);
                errorMessage = string.Concat(errorMessage, StringTable.Get(69615), iex.Message);
            });
            return errorMessage;
        }

        internal struct ApiConstants {
            public const string DrawingRegisterPath = "drawingregister";
            public const string RevitAppId = "REVIT_APP_ID_PLACEHOLDER";
            public const string ForesiteAppId = "FORESITE_APP_ID_PLACEHOLDER";
            public const string ProjectAppId = "PROJECT_APP_ID_PLACEHOLDER";
        }
    }
}
