// Stand-ins for DOTween (DG.Tweening), UnityEngine.Networking and the Standard Assets'
// CrossPlatformInput: src/ only names them in using lines, so each is an empty namespace.
namespace DG.Tweening { }
namespace UnityEngine.Networking { }
namespace UnityStandardAssets.CrossPlatformInput { }
