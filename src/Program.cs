using System.Text.Json;

using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Puzzle;

// глобальной класс, хранящий конфигурационную и игровую информацию
internal static class Program
{
	/// <summary>
	/// These shared statics hold the live form, controls and connection, so every screen reaches
	/// them through Program.
	/// </summary>
	public static GameForm form;
	public static GameControl.GameControl game;
	public static MySqlConnection connection;
	public static Gallery gallery;
	public static LoadingControl loading;
	public static MenuControl menu;
	public static ImagesControl images;
	public static ChoiceControl choice;
	public static Cursor cursor;

	// адмиин совершает частично разрешенные действия
	public static bool isAdmin = true;
	public static bool enableSound = false;
	public static bool enableMusic = false;

	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Start();
		Application.Run(form);
	}

	// создание окна, загрузка картинок и переход в меню
	public static void Start()
	{
		form = new GameForm();
		connection = new MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["puzzle"].ConnectionString);
		connection.Open();
		loading = new LoadingControl();
		images = new ImagesControl();
		choice = new ChoiceControl();
		menu = new MenuControl();

		SetContent(form.contentPanel, loading);
		form.Show();
		loading.Process();

		SetContent(menu.choice, choice);
		SetContent(form.contentPanel, menu);
		// режим картинок ставит галерею в меню и показывает все картинки
		choice.Mode = ChoiceControl.ModeType.Images;
	}

	// установка контроля в панель
	public static void SetContent(Panel panel, UserControl control)
	{
		panel.Controls.Clear();
		panel.Controls.Add(control);
		// убранный контрол мог держать фокус, и без него окно не получает клавиши (Escape)
		form.Focus();
	}

	// раздел помощи
	public static void Help()
	{
		var dialog = new DialogForms.ExitForm();
		// Show is modeless with the main form as owner, so another Escape press opens another
		// dialog.
		dialog.Show(form);
	}
}
