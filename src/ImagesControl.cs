using System.ComponentModel;

namespace Puzzle;

public class ImagesControl : UserControl
{
    // перечесление всех значений по которым можно фильтровать картинки
    public enum ShowType { All, Difficulty, Category, Categories, New, Saves }

    /// <summary>
    /// With AntiFlicker false the control sets WS_EX_COMPOSITED, so the flag works inversely.
    /// </summary>
    public bool AntiFlicker
    {
        get;
        set;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            if (!AntiFlicker)
                cp.ExStyle |= 0x02000000;
            return cp;
        }
    }

    protected override void OnLoad(EventArgs e)
    {

        base.OnLoad(e);
    }

    // добавить новую картинку
    public void AddImage(Picture picture)
    {
       
    }
    
    // получить текущую картинку
    public Picture GetImage()
    {
		// The current picture is looked up by a fixed name and is null when the gallery lacks it.
		return Program.gallery["zHa_vorami_ONO_vidiT_TEbYa"];
    }

    // скрыть кнопку выбора и переименования
    // при умном выборе - отключить возможность выбора этой картинки из программы
    public void HideButton()
    {
    }

    // удалить текущую картинку
    public void RemoveImage()
    {
    }

    // показать картинки в зависимости от выбранного типа фильтра и значения фильтра
    public void ShowImages(ImagesControl.ShowType show, object value)
    {
    }

    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
