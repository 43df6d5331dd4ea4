namespace uptodatedl
{
    /// <summary>
    /// One item of the main list. Global.urlStructInit sets every field; the string fields hold
    /// "---" until they are known.
    /// </summary>
    public struct urlStruct
    {
        public string fileDate;         //server Last-Modified
        public string fileDirectUrl;    //address after redirects
        public string fileName;         //local file name, unique in the list
        public string fileUrl;          //address given by the user
        public string referer;
        public int status;
        public string fileSize;         //server Content-Length
        public bool enabled;
        public string hash;             //MD5 of the local file
        public string bookmark;         //page that should name fileNameOrig
        public bool checkBookmark;
        public string fileNameOrig;     //file name given by the server
    }

    /// <summary>
    /// Download token: the item's index in Global.usList and its row in the list view.
    /// </summary>
    public struct tokenStruct
    {
        public int usListIndex;
        public int listViewIndex;
    }

    /// <summary>
    /// Byte counts of one running download, read by the timer.
    /// </summary>
    public struct byteCounterStruct
    {
        public long allBytes;
        public long currentBytes;
        public long prevBytes;
        public bool inspectItem;        //first progress event not seen yet
        public bool isDirectory;        //the server answered with a page
    }

    /// <summary>
    /// Info column kinds, in the order of Global.listviewInfoName.
    /// </summary>
    public enum listviewInfoEnum
    {
        directUrl,
        fileUrl,
        referer,
        bookmark,
        origFilename,
        fileSize,
        fileDate,
        checksum,
        copyFolder
    }
}
