/*
 * Command properties for moving, stopping and zooming a live camera view.
 */
using System.Windows.Input;

namespace SellaRen.Interfaces
{
    public interface ILiveVideoCameraCommands
    {
        ICommand MoveCommand { get; }
        ICommand StopMovingCommand { get; }
        ICommand ZoomCommand { get; }
    }
}
