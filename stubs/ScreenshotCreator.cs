// Stand-in for the screenshot asset's namespace (DarkArtsStudios.ScreenshotCreator): GameManager only
// names it; Application.CaptureScreenshot does the capture.
namespace DarkArtsStudios.ScreenshotCreator {}
