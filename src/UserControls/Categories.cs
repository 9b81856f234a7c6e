using System.Collections.Generic;
namespace Puzzle.UserControls;
public static class Categories
{
    // вместо базы данных временно послужит список пар, где имя таблицы - фактически тема, а русское название - ее отображение
    static public List<(string, Picture.Category)> list = new()
    {
        ("Natural_landscape", Picture.Category.Nature),
        ("AVAITO", Picture.Category.Animals)
    };

    // категория по имени
    static public Picture.Category GetCategory(string name) => Picture.Category.Abstract;

    // русское имя категории
    static public string GetName(Picture.Category category) => "Расслабона";
}
