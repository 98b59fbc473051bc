using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Points Mono's registry at a folder of the test run's own before any test touches it. */
public abstract class RegistryTest
{
	protected static readonly string RegistryPath = Path.Combine(Path.GetTempPath(), "config_uty_tests_" + Guid.NewGuid().ToString("N"));

	static RegistryTest()
	{
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryPath);
	}

	protected static DataGridView Grid(Form form, string name)
	{
		return (DataGridView)form.Controls.Find(name, true)[0];
	}
}
