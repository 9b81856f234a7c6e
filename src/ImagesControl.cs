/*
 * Grid of picture tiles built from Program.gallery. ShowImages drops all tiles and the selection,
 * then adds one tile per picture that passes the filter. Clicking a tile makes its picture
 * current; GetImage returns that picture, and RemoveImage deletes it from the gallery, the disk
 * and the database.
 */
using System.ComponentModel;
using MySql.Data.MySqlClient;
using Puzzle.UserControls;

namespace Puzzle;

public partial class ImagesControl : UserControl
{
    // текущая картинка и плитки показанных картинок
    private Picture current;
    /// <summary>
    /// Keyed by the Picture object, so the current picture's tile can be found; ShowImages empties
    /// it together with the panel.
    /// </summary>
    private Dictionary<Picture, Panel> tiles = new();

    public ImagesControl()
    {
        InitializeComponent();
    }

    // перечесление всех значений по которым можно фильтровать картинки
    public enum ShowType { All, Difficulty, Category, Categories, New, Saves }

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
            // The same WS_EX_COMPOSITED switch as in GameControl, applied unless AntiFlicker is
            // true.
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
        var tile = new Panel { Size = new Size(200, 250), BackColor = Color.DimGray, Margin = new Padding(10) };
        var image = Image.FromFile($"images/preview/{picture.name}.png");
        var preview = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(10, 10, 180, 180) };
        // The button shows the picture name and the category label on two lines.
        var button = RoundButton.Create($"{picture.name}\n{Categories.GetName(picture.category)}", (sender, e) => Select(picture));
        button.Bounds = new Rectangle(10, 195, 180, 48);
        preview.Click += (sender, e) => Select(picture);
        // миниатюра держит свой файл, пока ее не освободят
        preview.Disposed += (sender, e) => image.Dispose();
        // The preview is added first and the button second, so HideButton reaches the button as
        // Controls[1].
        tile.Controls.Add(preview);
        tile.Controls.Add(button);
        tiles[picture] = tile;
        flow.Controls.Add(tile);
    }

    // сделать картинку текущей
    private void Select(Picture picture)
    {
        // The old tile may already be gone after ShowImages, hence the lookup instead of indexing.
        if (current != null && tiles.TryGetValue(current, out var old))
            old.BackColor = Color.DimGray;
        current = picture;
        tiles[picture].BackColor = Color.Gold;
        // Continue is enabled only when a save file of this picture exists in saves.
        Program.choice.continueGame.Enabled = picture.SaveFile != null;
    }
    
    // получить текущую картинку
    public Picture GetImage()
    {
		return current;
    }

    // скрыть кнопку выбора и переименования
    // при умном выборе - отключить возможность выбора этой картинки из программы
    public void HideButton()
    {
        if (current != null)
            tiles[current].Controls[1].Visible = false;
    }

    // удалить текущую картинку
    public void RemoveImage()
    {
        if (current == null)
            return;
        Program.gallery.RemoveImage(current);
        // Disposing the tile also disposes its preview, whose Disposed handler frees the thumbnail
        // image.
        tiles[current].Dispose();
        tiles.Remove(current);
        // Image.FromFile keeps its file locked, so the full picture is disposed before Delete
        // removes its files.
        current.image.Dispose();
        current.Delete();
        using (var command = new MySqlCommand($"DELETE FROM {current.table} WHERE name = @name", Program.connection))
        {
            command.Parameters.AddWithValue("@name", current.name);
            command.ExecuteNonQuery();
        }
        current = null;
    }

    // показать картинки в зависимости от выбранного типа фильтра и значения фильтра
    public void ShowImages(ImagesControl.ShowType show, object value)
    {
        current = null;
        tiles.Clear();
        // A copy is iterated because disposing a tile removes it from flow.Controls.
        foreach (Control tile in flow.Controls.Cast<Control>().ToList())
            tile.Dispose();
        // value must match the filter: an int for Difficulty, a Picture.Category for Category, a
        // sequence of categories for Categories; other filters ignore it.
        // ShowImages(ShowType.Difficulty, 3) shows only pictures of difficulty 3.
        foreach (Picture p in Program.gallery)
            if (show switch
            {
                ShowType.Difficulty => p.difficulty == (int)value,
                ShowType.Category => p.category == (Picture.Category)value,
                ShowType.Categories => ((IEnumerable<Picture.Category>)value).Contains(p.category),
                ShowType.New => Program.loading.news.Contains(p.name),
                ShowType.Saves => p.SaveFile != null,
                _ => true
            })
                AddImage(p);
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
