using System.Drawing;

namespace Puzzle;

// класс, хранящий данные о картинках для игры
public partial class Picture
{
	public enum Category { Nature, Art, Animals, Abstract, Kids, Gradient, None }
	public readonly string name;				// имя ресурса
	public readonly Image image;				// картинка ресурса
	public Category category;
	public Form form;							// форма ресурса
	public Type type;							// тип ресурса
	public int difficulty;						// сложность ресурса
	public int width;
	public int height;
	public enum Form { Triangular, Square, Puzzle, None }
	public enum Type { Field, Tape, Heap, None }

	public Picture(string name, Image image, Category category, Form form, Type type, int difficulty, int width, int height)
	{
		this.name = name;
		this.image = image;
		this.category = category;
		this.form = form;
		this.type = type;
		this.difficulty = difficulty;
		this.width = width;
		this.height = height;
	}

	// форма и тип по двухбуквенному коду
	public static Form StringToForm(string s) => s switch { "Tr" => Form.Triangular, "Sq" => Form.Square, "Pu" => Form.Puzzle, _ => Form.None };
	public static Type StringToType(string s) => s switch { "Fi" => Type.Field, "Ta" => Type.Tape, "He" => Type.Heap, _ => Type.None };

	// таблица категории и папка, из которой загружены файлы картинки
	public string table => UserControls.Categories.list.First(t => t.Item2 == category).Item1;
	public string path => $"images/{table}";

	// файл сохраненной игры этой картинки (null, если его нет)
	public string SaveFile => Directory.GetFiles("saves", $"{name}_*").FirstOrDefault();

	// проверка файла на существование
	public bool Exists => File.Exists($"{path}/{name}.png");

	// удаление файлов картинки и ее доп. информации
	public void Delete()
	{
		if (Exists)
		{
			File.Delete($"{path}/{name}.png");
			File.Delete($"{path}/{name}.png.txt");
		}
	}
}
