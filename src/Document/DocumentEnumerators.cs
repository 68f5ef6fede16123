namespace Document
{
    /// <summary>
    /// View kinds of the document module, as stored in WS_VIEWS.TYPE and CUSTOM_VIEWS.
    /// </summary>
    public class DocumentEnumerators
    {
        /// <summary>Workspace views (WS_VIEWS.TYPE, WS_USER_DEFAULT_VIEWS.TYPE).</summary>
        public enum DocumentMng_ViewType
        {
            TaskManagerView = 1,
            DocumentManagerView = 2,
            CN_View = 3,
            CR_View = 4,
            MOM_View = 5,
            MDN_DMN_View = 6,
            SendItemView = 7
        }

        /// <summary>
        /// Custom views: EXPLORER is the view object (CUSTOM_VIEWS.VIEW_OBJECT), the searches are the
        /// object types (CUSTOM_VIEWS.OBJECT_TYPE; 0 is the document search).
        /// </summary>
        public enum CustomViewType
        {
            EXPLORER = 1,
            PROJECT_SEARCH = 2,
            WBS_SEARCH = 3,
            CR_SEARCH = 4,
            CN_SEARCH = 5,
            PART_SEARCH = 6,
            PRODUCT_STRUCTURE_SEARCH = 7
        }
    }
}
