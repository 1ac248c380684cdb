using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The config format that flow, language and save data rest on, read through Resources.Load.
public class ConfigTests {
	[Fact]
	public void NestedBlocksListsLaterKeysAndMalformedFiles() {
		string res = Play.Boot().resources;
		string dir = Path.Combine(Path.GetTempPath(), "cfgtest" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Host.resources = dir;
		try {
			File.WriteAllText(Path.Combine(dir, "good.txt"), "a { b { c = \"x y\"; } n = -1.5; }\nlist { k0 = p; k1 = q; }\nv = 1;\nv = 2;\non = true;\ntext { es { largo = uno; b = dos; } }\n");
			File.WriteAllText(Path.Combine(dir, "bad.txt"), "a = 1;\n}\nb = 2;\n");
			ConfigDataReader r = ConfigDataReaderCache.reader("good");
			Assert.Equal("x y", r.getString("a.b.c"));
			Assert.Equal(-1.5f, r.getNumber("a.n"));
			Assert.Equal(new[] { "p", "q" }, r.getKeys("list.k"));
			Assert.Equal("2", r.getString("v"));
			Assert.Same(r, ConfigDataReaderCache.reader("good"));
			// Booleans as the format writes them, and texts with more than one placeholder.
			Assert.True(r.getBool("on", false));
			Assert.Equal("uno, dos", r.buildTextString("{largo}, {b}"));
			// A cleared id is read again.
			ConfigDataReaderCache.clear("good");
			Assert.Equal("2", ConfigDataReaderCache.reader("good").getString("v"));

			Assert.Null(ConfigDataReaderCache.reader("bad"));
			Assert.Null(ConfigDataReaderCache.reader("bad"));
			Assert.Equal(2, Host.logs.Count(l => l.Contains("error parsing")));
		} finally {
			Host.resources = res;
		}
	}
}
