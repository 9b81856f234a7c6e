using System.Drawing.Drawing2D;
using Puzzle.Buttons;
using Puzzle.DialogForms;
using Puzzle.GameControl;
using Puzzle.UserControls;

namespace Puzzle.Tests;

public class JobTests
{
	public JobTests() => Ui.Start();

	static GameControl.GameControl Game => Program.game;

	[Fact]
	public void StartReachesMenuScreenUnderMainMenu()
	{
		Assert.Same(Program.menu, Program.form.contentPanel.Controls[0]);
		Assert.Same(Program.images, Program.menu.images.Controls[0]);
		Assert.Same(Program.choice, Program.menu.choice.Controls[0]);
		Assert.True(Program.form.menuPanel.Visible);
		Program.form.menuPanel.Controls.Cast<RoundButton>().Single(b => b.Text == "Играть").PerformClick();
		Assert.False(Program.form.menuPanel.Visible);
	}

	[Fact]
	public void EscapeOffersQuitOutsideAGameAndThreeChoicesInOne()
	{
		Ui.Escape();
		Assert.Equal(new[] { "Выход", "Отмена" }, Ui.Buttons(Ui.Open<ExitForm>()).Select(b => b.Text));
		Ui.Press(Ui.Open<ExitForm>(), "Отмена");
		Ui.Play("lake_400");
		Ui.Escape();
		Assert.Equal(new[] { "Сохранить и выйти", "Выйти", "Отмена" }, Ui.Buttons(Ui.Open<ExitForm>()).Select(b => b.Text));
	}

	[Fact]
	public void LoadingSynchronizesRowsIntoGalleryFilesAndPreviews()
	{
		var lake = Program.gallery["lake_400"];
		Assert.Equal(3, Program.gallery.Size);
		Assert.Equal((Picture.Category.Nature, Picture.Form.Puzzle, Picture.Type.Field, 1, 400, 400),
			(lake.category, lake.form, lake.type, lake.difficulty, lake.width, lake.height));
		Assert.Equal(Picture.Form.Triangular, Program.gallery["sunset_400"].form);
		Assert.Equal(Picture.Type.Tape, Program.gallery["sunset_400"].type);
		Assert.True(lake.Exists);
		Assert.True(File.Exists("images/preview/forest_400.png"));
		Assert.Equal(Picture.Category.None, Categories.GetCategory("unknown"));

		// строка, добавленная во время работы, приходит со следующей загрузкой и считается новой
		Ui.Sql("DELETE FROM Natural_landscape WHERE name = 'extra_200'");
		Ui.Sql("INSERT INTO Natural_landscape SELECT 'extra_200', image, 'Sq', 'He', 5, 300 FROM Natural_landscape WHERE name = 'lake_400'");
		try
		{
			Program.loading.Process();
			var extra = Program.gallery["extra_200"];
			Assert.Equal((Picture.Type.Heap, 5, 300, 200), (extra.type, extra.difficulty, extra.width, extra.height));
			Assert.Equal(new[] { "extra_200" }, Program.loading.news);
		}
		finally
		{
			Ui.Sql("DELETE FROM Natural_landscape WHERE name = 'extra_200'");
		}
	}

	[Fact]
	public void GalleryFiltersAndSelection()
	{
		string Shown() => string.Join(",", Ui.Tiles().Select(t => t.Text.Split('\n')[0]).OrderBy(n => n));
		Assert.Equal("forest_400,lake_400,sunset_400", Shown());
		Assert.All(Ui.Tiles(), t => Assert.EndsWith("\nПрирода", t.Text));
		Program.images.ShowImages(ImagesControl.ShowType.Difficulty, 2);
		Assert.Equal("forest_400", Shown());
		Program.images.ShowImages(ImagesControl.ShowType.Category, Picture.Category.Animals);
		Assert.Equal("", Shown());
		Program.images.ShowImages(ImagesControl.ShowType.Categories, new[] { Picture.Category.Art, Picture.Category.Nature });
		Assert.Equal("forest_400,lake_400,sunset_400", Shown());
		Program.images.ShowImages(ImagesControl.ShowType.New, null);
		Assert.Equal("forest_400,lake_400,sunset_400", Shown());
		Program.images.ShowImages(ImagesControl.ShowType.Saves, null);
		Assert.Equal("", Shown());

		// выбор сложности в панели выбора: -1, пока он выключен
		Assert.Equal(-1, Program.choice.Difficulty);
		Program.choice.EnabledDifficulties = true;
		Assert.Equal(0, Program.choice.Difficulty);
		Assert.Equal("", Shown());

		Ui.Press(Program.choice, "Все");
		Ui.Tiles()[1].PerformClick();
		Assert.Equal(Ui.Tiles()[1].Text.Split('\n')[0], Program.images.GetImage().name);
	}

	[Fact]
	public void NewGameFinishesOnceWhenEveryFragmentIsInPlace()
	{
		Ui.Play("forest_400");
		Assert.Equal(100, Game.flow.main.Controls.Count);
		Assert.Contains(FragmentSh.Fragments, f => f.Fixed);
		Assert.All(FragmentSh.Fragments.Where(f => f.Fixed), f => Assert.Equal(f.finalIndex, f.matrix));

		// перестановка, которая никого не ставит на место, ничего не закрепляет
		var pair = FragmentSh.Fragments.Where(f => !f.Fixed).SelectMany(a => FragmentSh.Fragments.Where(b => !b.Fixed && b != a)
			.Where(b => a.finalIndex != b.matrix && b.finalIndex != a.matrix).Select(b => (a, b))).First();
		int fixedCount = FragmentSh.Fragments.Count(f => f.Fixed), cellA = pair.a.matrix;
		Ui.Click(pair.a.piece);
		Assert.True(pair.a.Choosed);
		Ui.Click(pair.b.piece);
		Assert.Equal((cellA, 1), (pair.b.matrix, FragmentSh.Step));
		Assert.Same(pair.b.piece, Game.flow.main.Controls[cellA]);
		Assert.Equal(fixedCount, FragmentSh.Fragments.Count(f => f.Fixed));

		Ui.Solve();
		FragmentSh.Fragments[0].Fix();
		Assert.Single(Application.OpenForms.OfType<VictoryForm>());
		Assert.True(FragmentSh.Image.Visible);
		Assert.True(Enumerable.Range(0, 100).All(c => Game.flow.main.Controls[c] == Ui.At(c).piece && Ui.At(c).num == c));
	}

	[Fact]
	public void GetFragment2DMarksEdgesWithMinusOne()
	{
		var corner = Connections.GetFragment2D(0);
		Assert.Equal((-1, 1, -1, 10), (corner.left, corner.right, corner.up, corner.down));
		var last = Connections.GetFragment2D(99);
		Assert.Equal((98, -1, 89, -1), (last.left, last.right, last.up, last.down));
		var edge = Connections.GetFragment2D(59);
		Assert.Equal((58, -1, 49, 69), (edge.left, edge.right, edge.up, edge.down));
		var inner = Connections.GetFragment2D(55);
		Assert.Equal((54, 56, 45, 65), (inner.left, inner.right, inner.up, inner.down));
	}

	[Fact]
	public void HintPictureAndTip()
	{
		Ui.Play("lake_400");
		Ui.Press(Game.flow.control, "Картинка");
		Assert.True(Game.isImageViewing);
		Assert.False(Game.flow.main.Visible);
		Ui.Click(Game.flowImage.main);
		Assert.True(Game.flow.main.Visible);

		Ui.Press(Game.flow.control, "Подсказка");
		Assert.Equal(1, Game.statistics.UsedTipsCount);
		Assert.All(FragmentSh.Fragments.Where(f => !f.Fixed), f => Assert.Equal(f.IsEdge() ? Piece.ViewType.Choosed : Piece.ViewType.Default, f.piece.View));
		Ui.Press(Game.flow.control, "Скрыть подсказку");
		Assert.All(FragmentSh.Fragments.Where(f => !f.Fixed), f => Assert.Equal(Piece.ViewType.Default, f.piece.View));
	}

	[Fact]
	public void SaveContinueAndLeaveDeletesTheSave()
	{
		Ui.Play("sunset_400");
		var one = FragmentSh.Fragments.First(f => !f.Fixed);
		var other = FragmentSh.Fragments.First(f => f.matrix == one.finalIndex);
		Ui.Click(one.piece);
		Ui.Click(other.piece);
		var board = FragmentSh.Fragments.Select(f => f.matrix).ToList();
		var fixedOnes = FragmentSh.Fragments.Where(f => f.Fixed).Select(f => f.num).ToList();
		Ui.Escape();
		Ui.Press(Ui.Open<ExitForm>(), "Сохранить и выйти");
		Assert.Same(Program.menu, Program.form.contentPanel.Controls[0]);
		Assert.Equal(3, Program.gallery.Size);
		string save = Assert.Single(Directory.GetFiles("saves"));
		Assert.StartsWith("saves/sunset_400_", save.Replace('\\', '/'));

		Ui.Play("sunset_400", "Продолжить");
		Assert.Subset(FragmentSh.Fragments.Where(f => f.Fixed).Select(f => f.num).ToHashSet(), fixedOnes.ToHashSet());
		Assert.All(FragmentSh.Fragments.Where(f => !f.Fixed), f => Assert.Equal(board[f.num], f.matrix));
		Assert.True(Game.statistics.TimeOffset > 0);

		Ui.Escape();
		Ui.Press(Ui.Open<ExitForm>(), "Выйти");
		Assert.Empty(Directory.GetFiles("saves"));
	}

	[Fact]
	public void VictoryScoreReachesRating()
	{
		Ui.Sql("DELETE FROM rating WHERE picture = 'lake_400'");
		Ui.Play("lake_400");
		Ui.Solve();
		long score = Game.statistics.Score;
		Ui.Press(Ui.Open<VictoryForm>(), "OK");
		Assert.True(Program.form.menuPanel.Visible);
		Ui.Press(Program.form.menuPanel, "Рейтинг");
		var list = (ListBox)Program.menu.images.Controls[0].Controls[0];
		Assert.Contains(list.Items.Cast<string>(), s => s.EndsWith($"lake_400 - {score}"));
		Ui.Sql("DELETE FROM rating WHERE picture = 'lake_400'");
	}

	[Fact]
	public void AdminEditsAndDeletesPictures()
	{
		Ui.Sql("DELETE FROM Natural_landscape WHERE name = 'extra_200'");
		Ui.Sql("INSERT INTO Natural_landscape SELECT 'extra_200', image, 'Sq', 'Fi', 2, 200 FROM Natural_landscape WHERE name = 'lake_400'");
		try
		{
			Program.gallery = new Gallery();
			Program.loading.Process();
			Program.images.ShowImages(ImagesControl.ShowType.All, null);
			Ui.Tiles().Single(t => t.Text.StartsWith("extra_200\n")).PerformClick();
			Ui.Press(Program.choice, "Изменить");
			var adding = (AddingGameControl)Program.menu.choice.Controls[0];
			Assert.Equal((1, 2), (adding.Form, adding.Difficulty));
			adding.Controls[0].Controls.OfType<ComboBox>().Single().SelectedIndex = 0;
			adding.Controls[0].Controls.OfType<NumericUpDown>().Single().Value = 7;
			Ui.Press(adding, "Принять");
			Assert.Same(Program.choice, Program.menu.choice.Controls[0]);

			Program.gallery = new Gallery();
			Program.loading.Process();
			var extra = Program.gallery["extra_200"];
			Assert.Equal((Picture.Form.Triangular, 7), (extra.form, extra.difficulty));

			Program.images.ShowImages(ImagesControl.ShowType.All, null);
			Ui.Tiles().Single(t => t.Text.StartsWith("extra_200\n")).PerformClick();
			Ui.Press(Program.choice, "Удалить");
			Assert.Null(Program.gallery["extra_200"]);
			Assert.DoesNotContain(Ui.Tiles(), t => t.Text.StartsWith("extra_200\n"));
			Assert.False(extra.Exists);
			Assert.False(File.Exists($"{extra.path}/extra_200.png.txt"));
			Program.gallery = new Gallery();
			Program.loading.Process();
			Assert.Null(Program.gallery["extra_200"]);
		}
		finally
		{
			Ui.Sql("DELETE FROM Natural_landscape WHERE name = 'extra_200'");
		}
	}

	[Fact]
	public void RoundButtonDrawsColourGradientAndBorder()
	{
		var button = new RoundButton { Size = new Size(120, 40), BackColor = GameColor.RED, BackColorGradientEnabled = false, BorderColorEnabled = false, BorderColorOnHoverEnabled = false };
		Program.form.Controls.Add(button);
		Bitmap Draw()
		{
			var bitmap = new Bitmap(button.Width, button.Height);
			button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, button.Size));
			return bitmap;
		}
		var plain = Draw();
		Assert.Equal(GameColor.RED.toColor().ToArgb(), plain.GetPixel(60, 20).ToArgb());
		Assert.NotEqual(GameColor.RED.toColor().ToArgb(), plain.GetPixel(2, 2).ToArgb());

		button.BackColorGradientEnabled = true;
		button.BackColorAdditional = Color.Black;
		button.BackColorGradientMode = LinearGradientMode.Vertical;
		var gradient = Draw();
		Assert.True(gradient.GetPixel(60, 5).R > gradient.GetPixel(60, 35).R);

		button.BorderColorEnabled = true;
		button.BorderColor = Color.Lime;
		Assert.Equal(Color.Lime.ToArgb(), Draw().GetPixel(60, 1).ToArgb());
	}

	[Fact]
	public void PiecesDrawTheirImageAndOutlineColour()
	{
		Ui.Play("lake_400");
		var fragment = FragmentSh.Fragments.First(f => f.Fixed);
		var bitmap = new Bitmap(40, 40);
		fragment.piece.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 40));
		Assert.Equal(GameColor.GREEN.toColor().ToArgb(), bitmap.GetPixel(0, 20).ToArgb());
		Assert.Equal(((Bitmap)fragment.image).GetPixel(20, 20).ToArgb(), bitmap.GetPixel(20, 20).ToArgb());
	}

	[Fact]
	public void SettingsSwitchSoundAndMusicWithoutADevice()
	{
		var settings = new SettingsForm();
		var boxes = settings.Controls.OfType<CheckBox>().ToList();
		boxes[0].Checked = true;
		boxes[1].Checked = true;
		Assert.True(Program.enableSound && Program.enableMusic);
		Ui.Press(Program.form.menuPanel, "Играть");
		boxes[1].Checked = false;
		boxes[0].Checked = false;
		Assert.False(Program.enableSound || Program.enableMusic);
	}
}
