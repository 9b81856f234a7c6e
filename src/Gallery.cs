using System.Collections;

namespace Puzzle;

// класс, хранящий картинки
internal class Gallery : IEnumerable
{
    // получение картинки по имени
    public Picture this[string name] => images.TryGetValue(name, out var picture) ? picture : null;

    // удаление картинки
    public void RemoveImage(Picture p) => images.Remove(p.name);

    // добавление картинки
    public void AddImage(Picture p) => images[p.name] = p;

    // получить элемент
    public IEnumerator GetEnumerator() => images.Values.GetEnumerator();

    /// <summary>
    /// The count of distinct names, not of added calls.
    /// </summary>
    public int Size => images.Count;

    // картинки хранятся как Dictionary<string, Picture>
    private Dictionary<string, Picture> images = new Dictionary<string, Picture>();
}
