// X509Utils names this namespace; nothing here fills it.
namespace System.Security.Util {
}
