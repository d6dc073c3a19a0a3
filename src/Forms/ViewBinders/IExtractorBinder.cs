using Zalvozo.MusicPlayer.Core.Extractors;
using System;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Implements IDisposable, so the owner must dispose a binder it no longer uses.
    /// </summary>
    internal interface IExtractorBinder : IDisposable
    {
        /// <summary>
        /// Binds the extractor and comboBox. Binder's instance special Unbind can be called
        /// before this in order to unbind the current extractor.
        /// </summary>
        void Bind(DatabaseExtractor extractor, ComboBox comboBox);

        /// <summary>
        /// Force the viewer to show next items.
        /// </summary>
        void Next();

        /// <summary>
        /// Force the viewer to reload the list of items.
        /// </summary>
        void Reload();
    }
}
