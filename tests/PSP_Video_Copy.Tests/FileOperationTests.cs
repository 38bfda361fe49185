/*
 * Exercises clsFileOperation.Execute through its string, string[] and StringCollection overloads,
 * comparing sorted file names in temporary folders after each call. Each call runs inside
 * Ui.Answer with no answers, so any modal dialog it opens is closed unanswered and its text
 * collected. A successful call must open no dialog. Refused calls must show their messages in call
 * order and leave all files in place.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using FileOperation;
using Xunit;

namespace PSP_Video_Copy.Tests
{
    public class FileOperationTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own instance.
        /// </summary>
        readonly clsFileOperation fo = new clsFileOperation();

        [Fact]
        public void ExecuteCopiesMovesAndDeletesThroughEachOverload()
        {
            string from = Ui.NewFolder(), to = Ui.NewFolder();
            Ui.Make(from, "a.mp4", "b.mp4", "c.mp4");

            // Copying a.mp4 alone must leave all three sources in place and put only a.mp4 in the
            // target.
            Assert.Empty(Ui.Answer(() => fo.Execute(IntPtr.Zero, Path.Combine(from, "a.mp4"), to, clsFileOperation.FO_COPY, 0)));
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Ui.Files(from));
            Assert.Equal(new[] { "a.mp4" }, Ui.Files(to));

            string[] list = { Path.Combine(from, "b.mp4"), Path.Combine(from, "c.mp4") };
            Assert.Empty(Ui.Answer(() => fo.Execute(IntPtr.Zero, list, to, clsFileOperation.FO_MOVE, 0)));
            Assert.Equal(new[] { "a.mp4" }, Ui.Files(from));
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Ui.Files(to));

            var col = new StringCollection { Path.Combine(to, "a.mp4"), Path.Combine(to, "c.mp4") };
            // Delete takes no destination, so both an empty string here and null in the next call
            // must be accepted.
            Assert.Empty(Ui.Answer(() => fo.Execute(IntPtr.Zero, col, "", clsFileOperation.FO_DELETE, 0)));
            Assert.Equal(new[] { "b.mp4" }, Ui.Files(to));

            Assert.Empty(Ui.Answer(() => fo.Execute(IntPtr.Zero, Path.Combine(to, "b.mp4"), null, clsFileOperation.FO_DELETE, 0)));
            Assert.Empty(Ui.Files(to));
        }

        [Fact]
        public void ExecuteRefusesWithoutTouchingFiles()
        {
            string from = Ui.NewFolder(), to = Ui.NewFolder();
            Ui.Make(from, "a.mp4");
            string a = Path.Combine(from, "a.mp4");

            Assert.Equal(new[] { "string[] が設定されていません", "string[] が設定されていません", "操作内容（function）が不正です", "操作先のディレクトリは存在しません" },
                Ui.Answer(() =>
                {
                    fo.Execute(IntPtr.Zero, (string[])null, to, clsFileOperation.FO_COPY, 0);
                    fo.Execute(IntPtr.Zero, new string[0], to, clsFileOperation.FO_COPY, 0);
                    // Operation code 5 must produce the third message, and the next call's
                    // destination folder does not exist.
                    fo.Execute(IntPtr.Zero, a, to, 5, 0);
                    fo.Execute(IntPtr.Zero, a, Path.Combine(to, "missing"), clsFileOperation.FO_MOVE, 0);
                }));
            Assert.Equal(new[] { "a.mp4" }, Ui.Files(from));
            Assert.Empty(Ui.Files(to));
        }
    }
}
