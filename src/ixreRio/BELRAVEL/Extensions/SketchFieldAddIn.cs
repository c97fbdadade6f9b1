namespace Bravilio.ixreRio.BELRAVEL.Extensions
{
    /// <summary>
    /// Stages the sketch image of a datasheet field, sent as base64 text, under a name made of the
    /// target and field ids.
    /// </summary>
    public class SketchFieldAddIn : FileServiceAddIn
    {
        public SketchFieldAddIn(string targetId, string fieldId)
        {
            FileName = targetId + "_" + fieldId;
        }

        /// <summary>
        /// Returns the staged image's path once the whole image has arrived, else the value as
        /// sent; hasFullContents tells which.
        /// </summary>
        public string HandleMessageFromWeb(string value)
        {
            string stagedPath = GetContentsBinary(value);
            return hasFullContents ? stagedPath : value;
        }
    }
}
