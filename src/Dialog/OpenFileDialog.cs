/*
 * Wraps the WPF Microsoft.Win32.OpenFileDialog behind a bool-returning API, creating the inner
 * dialog in the constructor and forwarding most properties and calls straight to it. A caller sets
 * the properties, calls ShowDialog, and reads FileName, FileNames or the Safe* names or opens the
 * files only after a true result. Dispose drops the inner dialog, so the instance cannot be used
 * after it.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;

namespace TALDAVEL.Framework.Utils.Dialog
{
    public class OpenFileDialog
    {
        private Microsoft.Win32.OpenFileDialog fileDialog;

        public bool CheckFileExists { get => fileDialog.CheckFileExists; set => fileDialog.CheckFileExists = value; }
        public bool CheckPathExists { get => fileDialog.CheckPathExists; set => fileDialog.CheckPathExists = value; }
        public bool ReadOnlyChecked { get => fileDialog.ReadOnlyChecked; set => fileDialog.ReadOnlyChecked = value; }
        public bool ValidateNames { get => fileDialog.ValidateNames; set => fileDialog.ValidateNames = value; }
        public string Title { get => fileDialog.Title; set => fileDialog.Title = value; }
        /// <summary>
        /// Unlike the forwarded properties, this one, ShowHelp and AutoUpgradeEnabled are kept only
        /// in this wrapper and never reach the inner dialog.
        /// </summary>
        public bool SupportMultiDottedExtensions { get; set; }
        public bool ShowHelp { get; set; }
        public bool RestoreDirectory { get => fileDialog.RestoreDirectory; set => fileDialog.RestoreDirectory = value; }
        public string InitialDirectory { get => fileDialog.InitialDirectory; set => fileDialog.InitialDirectory = value; }
        public int FilterIndex { get => fileDialog.FilterIndex; set => fileDialog.FilterIndex = value; }
        public string Filter { get => fileDialog.Filter; set => fileDialog.Filter = value; }
        public bool AutoUpgradeEnabled { get; set; }
        /// <summary>
        /// Read this after ShowDialog returned true; with Multiselect off it holds at most one
        /// path.
        /// </summary>
        public string[] FileNames => fileDialog.FileNames;
        public bool DereferenceLinks
        {
            get => fileDialog.DereferenceLinks;
            set => fileDialog.DereferenceLinks = value;
        }
        public string DefaultExt { get => fileDialog.DefaultExt; set => fileDialog.DefaultExt = value; }
        public bool AddExtension { get => fileDialog.AddExtension; set => fileDialog.AddExtension = value; }
        protected virtual IntPtr Instance { get; }
        protected int Options { get; }

        public string FileName { get => fileDialog.FileName; set => fileDialog.FileName = value; }

        public OpenFileDialog()
        {
            fileDialog = new Microsoft.Win32.OpenFileDialog();
        }

        public bool Multiselect
        {
            get
            {
                return fileDialog.Multiselect;
            }
            set
            {
                fileDialog.Multiselect = value;
            }
        }

        public bool ShowReadOnly
        {
            get
            {
                return fileDialog.ShowReadOnly;
            }
            set
            {
                fileDialog.ShowReadOnly = value;
            }
        }

        public string SafeFileName => fileDialog.SafeFileName;

        public string[] SafeFileNames => fileDialog.SafeFileNames;

        /// <summary>
        /// Opens the selected file for reading; the caller owns the returned stream and must
        /// dispose it.
        /// </summary>
        public Stream OpenFile()
        {
            return fileDialog.OpenFile();
        }

        public Stream[] OpenFiles()
        {
            return fileDialog.OpenFiles();
        }

        /// <summary>
        /// Resets every setting of the wrapped dialog to its default.
        /// </summary>
        public void Reset()
        {
            fileDialog.Reset();
        }

        public bool ShowDialog()
        {
            var flag = fileDialog.ShowDialog();
            // The inner dialog returns bool?, and a null result is treated like a cancel, so
            // callers see false for both.
            return flag ?? false;
        }

        /// <summary>
        /// Same as the parameterless overload, but the dialog is modal to the given owner window.
        /// </summary>
        public bool ShowDialog(Window owner)
        {
            var flag = fileDialog.ShowDialog(owner);
            return flag ?? false;
        }

        public void Dispose()
        {
            // After this, every forwarding member dereferences null and throws
            // NullReferenceException.
            fileDialog = null;
        }
    }
}
