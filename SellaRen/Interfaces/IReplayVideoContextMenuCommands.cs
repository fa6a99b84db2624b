/*
 * Context-menu commands for a replay view: print, copy to the clipboard or save the current image,
 * export video, and mark start and stop points.
 */
using System.Windows.Input;

namespace SellaRen.Interfaces
{
    public interface IReplayVideoContextMenuCommands
    {
        ICommand PrintImageCommand { get; }
        ICommand CopyClipBoardCommand { get; }
        ICommand SaveImageCommand { get; }
        ICommand ExportVideoCommand { get; }
        ICommand MarkStopCommand { get; }
        ICommand MarkStartCommand { get; }
    }
}
