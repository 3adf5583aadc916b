namespace Logic
{
    /// <summary>
    /// A dbase trigger: para is the field that changed, list holds its new value.
    /// </summary>
    public delegate void Task(object para, object[] list);
}
