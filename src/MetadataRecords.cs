namespace BigBlueButtonSDK
{
    /// <summary>
    /// Read-only view over metadata entries; each property looks up one element name from the
    /// reply.
    /// </summary>
    public class MetadataRecords : BaseResponse
    {
        #region originurl
        /// <summary>
        ///  originurl property
        /// </summary>
        /// <remarks>
        /// originurl value
        /// </remarks>
        public string Originurl
        {
            // Returns whatever the lookup gives for a missing entry; no default is supplied here.
            get
            {
                return GetValueByName("originurl");
            }
        }
        #endregion
        #region originversion
        /// <summary>
        ///  originversion property
        /// </summary>
        /// <remarks>
        /// originversion value
        /// </remarks>
        public string Originversion
        {
            get
            {
                return GetValueByName("originversion");
            }
        }
        #endregion
        #region originservercommonname
        /// <summary>
        ///  originservercommonname property
        /// </summary>
        /// <remarks>
        /// originservercommonname value
        /// </remarks>
        public string Originservercommonname
        {
            get
            {
                return GetValueByName("originservercommonname");
            }
        }
        #endregion
        #region originservername
        /// <summary>
        ///  originservername property
        /// </summary>
        /// <remarks>
        /// originservername value
        /// </remarks>
        public string Originservername
        {
            get
            {
                return GetValueByName("originservername");
            }
        }
        #endregion
        #region origin
        /// <summary>
        ///  origin property
        /// </summary>
        /// <remarks>
        /// origin value
        /// </remarks>
        public string Origin
        {
            get
            {
                return GetValueByName("origin");
            }
        }
        #endregion
        #region origintag
        /// <summary>
        ///  origintag property
        /// </summary>
        /// <remarks>
        /// origintag value
        /// </remarks>
        public string Origintag
        {
            get
            {
                return GetValueByName("origintag");
            }
        }
        #endregion
    }
}
