/*
 * Chooses an item template from a display mode stored on the selector itself rather than from the
 * item being shown.
 */
namespace TorreTia.Controls
{
    public class ItemDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Padrao { get; set; }

        public DataTemplate ComCategoria { get; set; }

        public DataTemplate ComData { get; set; }

        public int SelectedIndex { get; set; }

        protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
        {
            // Item and container are ignored, and any index other than 1 or 2, including
            // negatives, falls back to Padrao.
            if (SelectedIndex == 1)
                return ComCategoria;
            else if (SelectedIndex == 2)
                return ComData;
            else
                return Padrao;
        }
    }
}
