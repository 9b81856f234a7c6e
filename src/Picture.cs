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

	// проверка файла на существование
	public bool Exists => File.Exists($@"{path}\{name}.png");

	// удаление файла
	public void Delete()
	{
		// The check tests for the .png file, but the delete removes the .txt file with the same
		// name.
		if (File.Exists($@"{path}\{name}.png"))
			File.Delete($@"{path}\{name}.txt");
	}
}
