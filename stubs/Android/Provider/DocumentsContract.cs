// Stand-in for Android.Provider.DocumentsContract (Mono.Android): document URIs of the form content://AUTHORITY/document/ID.
using System;
using Android.Content;

namespace Android.Provider
{
    public static class DocumentsContract
    {
        public static string GetDocumentId(Android.Net.Uri documentUri)
        {
            var segments = documentUri.PathSegments;
            // Tree URIs are rejected here, while Android also reads the ID from
            // tree/ID/document/ID.
            if (segments.Count < 2 || segments[0] != "document")
                throw new ArgumentException("Invalid URI: " + documentUri);
            return segments[1];
        }

        public static Android.Net.Uri BuildDocumentUri(string authority, string documentId)
        {
            return Android.Net.Uri.Parse(ContentResolver.SchemeContent + "://" + authority + "/document/" + Uri.EscapeDataString(documentId));
        }
    }
}
