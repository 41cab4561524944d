/*
 * Loads language files through TextManager, fills a parameter into a text and steps through the
 * language list in both directions.
 */
using System;
using System.IO;
using Xunit;

public class TextManagerTests
{
	[Fact]
	public void LoadsTheShippedTextsAndTakesEachListedLanguage()
	{
		TextManager texts = new TextManager();
		texts.LoadLanguage("French");
		Assert.Equal("French", texts.lang);
		Assert.Equal("Quitter", texts.GetText("quit"));
		texts.LoadLanguage("Portuguese");
		Assert.Equal("Portuguese", texts.lang);
	}

	[Fact]
	public void GetTextWithAParameterReplacesEveryPercentAndBreaksLines()
	{
		// The file is written next to the test binaries; its line maps the key score to its text,
		// each % takes the parameter and ## becomes a line break.
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", "Test.txt"), "score|% against %##end\n");
		TextManager texts = new TextManager();
		texts.LoadLanguage("Test");
		Assert.Equal("12 against 12\nend", texts.GetText("score", "12"));
	}

	[Fact]
	public void NextLanguageWrapsAtBothEnds()
	{
		TextManager texts = new TextManager();
		// Stepping back from a fresh manager wraps round to Portuguese, and stepping forward then
		// reaches English and then French.
		texts.nextLanguage(false);
		Assert.Equal("Portuguese", texts.lang);
		texts.nextLanguage(true);
		Assert.Equal("English", texts.lang);
		texts.nextLanguage(true);
		Assert.Equal("French", texts.lang);
	}
}
