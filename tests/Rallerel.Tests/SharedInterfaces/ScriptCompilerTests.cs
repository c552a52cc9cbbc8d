/*
 * Compiles C# source text in memory through ScriptCompiler, creates an instance by type name and
 * calls a method of it by reflection. Also checks that repeated compiles on one compiler still
 * work, that no empty reference path is collected, and that a compile error throws and leaves
 * CompilerErrors set.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Rallerel.Herkules.SharedInterfaces.Scripting;
using Xunit;

namespace Rallerel.Tests.SharedInterfaces
{
    public class ScriptCompilerTests
    {
        [Fact]
        public void CompilesSourceAndCreatesInstance()
        {
            ScriptCompiler compiler = new ScriptCompiler();
            Assembly assembly = compiler.CreateAssemblyFromSource(
                "namespace Skript { public class Rechner { public int Doppelt(int x) { return 2 * x; } } }",
                ScriptingLanguage.CSharp);

            // An instance is created from the full type name; the call then doubles 21 and returns
            // 42.
            object rechner = compiler.CreateScriptClassFromAssembly(assembly, "Skript.Rechner");
            Assert.Equal(42, rechner.GetType().GetMethod("Doppelt").Invoke(rechner, new object[] { 21 }));
            // A type name that is not in the assembly gives null rather than an exception.
            Assert.Null(compiler.CreateScriptClassFromAssembly(assembly, "Skript.Fehlt"));
        }

        [Fact]
        public void CompilesAgainAfterEarlierInMemoryScriptsAreLoaded()
        {
            ScriptCompiler compiler = new ScriptCompiler();
            // Four compiles on the same compiler load four in-memory assemblies, which the next
            // compile has to cope with.
            for (int i = 0; i < 4; i++)
                Assert.NotNull(compiler.CreateAssemblyFromSource("public class Skript" + i + " { }", ScriptingLanguage.CSharp));
            // The in-memory scripts loaded now give no empty reference.
            var references = new ArrayList();
            compiler.CreateAssemblyFromSource("public class SkriptMitListe { }", ScriptingLanguage.CSharp, references);
            // The references list passed in collects the assembly references used, and none of
            // them may be an empty path.
            Assert.DoesNotContain("", references.Cast<string>());
        }

        [Fact]
        public void ReportsCompileErrors()
        {
            ScriptCompiler compiler = new ScriptCompiler();
            Assert.ThrowsAny<Exception>(() => compiler.CreateAssemblyFromSource(
                "public class Kaputt { public int F() { return \"text\"; } }", ScriptingLanguage.CSharp));
            // After the exception the compiler's CompilerErrors remain set and report errors.
            Assert.True(compiler.CompilerErrors.HasErrors);
        }
    }
}
