using System.Collections.Generic;
using System.Linq;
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
    static public Picture.Category GetCategory(string name) => list.Where(t => t.Item1 == name).Select(t => t.Item2).DefaultIfEmpty(Picture.Category.None).First();

    // русское имя категории
    static public string GetName(Picture.Category category) => category switch
    {
        Picture.Category.Nature => "Природа",
        Picture.Category.Art => "Искусство",
        Picture.Category.Animals => "Животные",
        Picture.Category.Abstract => "Абстракция",
        Picture.Category.Kids => "Детям",
        Picture.Category.Gradient => "Градиент",
        _ => "Без категории"
    };
}
