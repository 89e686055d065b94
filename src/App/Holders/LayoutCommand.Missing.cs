using System;

namespace App.Holders
{
    // LayoutCommand's work: it is not in the code (README). The licence refuses before it.
    public sealed partial class LayoutCommand { private bool CreateFromElements() => throw new NotImplementedException("its work is not in the code"); }
}
