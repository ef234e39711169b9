/// <summary>
/// Sets the codex panel to the passed in page of a category
/// </summary>
public class CodexSetPageEvent : GameEvent
{
    #region Fields

    public CodexMainPanel codexPanel;
    public CodexCategoryEnum category;
    /// <summary>
    /// The page within the category, stored as passed.
    /// </summary>
    public int pageNum;

    #endregion

    #region Lifecycle

    public CodexSetPageEvent(CodexMainPanel _codexPanel, CodexCategoryEnum _category, int _pageNum)
    {
        codexPanel = _codexPanel;
        category = _category;
        pageNum = _pageNum;
        storeEvent = false;

    }

    #endregion
}
