// Stand-in for namespaces that the app's files name in using lines but take nothing from: a
// namespace exists for the compiler only once it holds a type.
namespace Android.Runtime { static class Namespace { } }
namespace Android.Locations { static class Namespace { } }
namespace Android.InputMethodServices { static class Namespace { } }
namespace Android.Views.InputMethods { static class Namespace { } }
namespace Java.Interop { static class Namespace { } }
namespace Javax.Security.Auth { static class Namespace { } }
