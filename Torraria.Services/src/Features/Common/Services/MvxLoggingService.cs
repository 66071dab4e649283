/*
 * Forwards trace messages to the injected MvvmCross log and adds no filtering or formatting of its
 * own.
 */
using MvvmCross.Logging;

namespace Torraria.Services.Features.Common.Services
{
  internal sealed class MvxLoggingService : ILoggingService
  {
    private readonly IMvxLog _mvxLog;
    public MvxLoggingService(IMvxLog mvxLog)
    {
      _mvxLog = mvxLog;
    }
    public void Trace(string message)
    {
      _mvxLog.Trace(message);
    }
  }
}
