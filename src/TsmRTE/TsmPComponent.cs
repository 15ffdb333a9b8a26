/*
 * Passive component that adds nothing, so IsActive stays false and ThreadId stays empty.
 */
namespace TsmRTE {
  public class TsmPComponent : TsmComponent {
  }
}
