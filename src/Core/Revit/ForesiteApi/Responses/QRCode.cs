namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class QRCode
    {
        public string Text { get; set; }

        /// <summary>
        /// The picture, base64-encoded.
        /// </summary>
        public string Image { get; set; }
    }
}
