using System.Media;
using System.Runtime.InteropServices;
using Puzzle.UserControls;

using System.Diagnostics;
using MySql.Data.MySqlClient;

namespace Puzzle;

// Окно загрузки. Загружает все изображения и перемешивает всю старую игровую информацию
public partial class LoadingControl : UserControl
{
	// имена картинок, принесенных последней синхронизацией
	public List<string> news = new();

	public LoadingControl()
	{
		InitializeComponent();
	}

    // Отображение процентов загрузки
    public void SetProgress(float progress) 
    {
		using Graphics g = pictureBox1.CreateGraphics();
		g.Clear(Color.DimGray);
		g.FillRectangle(Brushes.ForestGreen, 0, 0, pictureBox1.Width * progress, pictureBox1.Height);
	}

	// вывести сообщение о состоянии загрузки
	public void SetMessage(string message)
	{
		label1.Text = message;
		label1.Refresh();
	}

    // загружает все доступные данные
	public void Process()
    {
		// не хорошо, но что поделать
		if(Program.gallery == null)
        {
			// удаляем все после предыдущей загрузки
			Program.gallery = new Gallery();

			// очищаем рабочие папки
			if(Directory.Exists("images"))
				Directory.Delete(@"images", true);
			Directory.CreateDirectory(@"images");
			if(Directory.Exists("images/preview"))
				Directory.Delete(@"images/preview", true);
			Directory.CreateDirectory(@"images/preview");
			if(Directory.Exists("saves"))
				Directory.Delete(@"saves", true);
			Directory.CreateDirectory(@"saves");
		}

		SetMessage("Синхронизация картинок...");

        string path = @"images/" + UserControls.Categories.list[0].Item1;

		Directory.CreateDirectory(path);

		// выгружаем все строки таблицы в файлы картинок и доп. информации
		news.Clear();
		using (var command = new MySqlCommand($"SELECT name, image, form, type, difficulty, width FROM {UserControls.Categories.list[0].Item1}", Program.connection))
		using (var reader = command.ExecuteReader())
			while (reader.Read())
			{
				string name = reader.GetString(0);
				if (!File.Exists($"{path}/{name}.png"))
					news.Add(name);
				File.WriteAllBytes($"{path}/{name}.png", (byte[])reader["image"]);
				File.WriteAllText($"{path}/{name}.png.txt", $"{name}\r\n{reader["form"]}{reader["type"]}{reader["difficulty"]}{reader["width"]}");
			}

		SetProgress(0);
		SetMessage("Загрузка картинок...");

		// анализ картинок и доп. информации на наличие новых
		int i = 1, count = Directory.GetFiles(path).Length/2;
		foreach(var file in Directory.GetFiles(path))
		{
			if(file.EndsWith(".txt"))
			{
				// текст доп.информации
				string txt = File.ReadAllText(file);
				// Substring(0, newline-1) drops the character before the newline, which expects CRLF
				// endings; a file without a newline makes newline -1 and throws.
				int newline = txt.IndexOf("\n");
                
                // Picture с именем, картинкой, категорией, формой, типом, сложностью и параметрами
				string name = txt.Substring(0, newline-1);
				// After the newline, two characters give the form, two the type, one digit the
				// difficulty, then the width; the height is the number after the first underscore
				// in the name.
				Picture picture = new Picture(name,
                    Image.FromFile(file[..^4]),
                    UserControls.Categories.GetCategory(path[(path.IndexOf('/')+1)..]),
                    Picture.StringToForm(txt.Substring(newline+1, 2)),
                    Picture.StringToType(txt.Substring(newline+3, 2)),
                    txt[newline+5]-'0',
					int.Parse(txt[(newline+6)..]),
					int.Parse(name[(name.IndexOf('_')+1)..])
                    );

                Program.gallery.AddImage(picture);
				// миниатюра из уже загруженной картинки, файл не читается второй раз
				using Image preview = picture.image.GetThumbnailImage(256, 256, null, new IntPtr());
				preview.Save($"images/preview/{name}.png");

				// i counts the pictures, so progress reaches 1 with the last one.
				SetProgress((float)i++/count);
			}
        }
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
