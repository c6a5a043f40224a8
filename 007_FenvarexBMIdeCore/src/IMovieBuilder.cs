/*
 * Declares a disposable builder whose Execute call returns a bool.
 */
using System;

namespace Fenvarex.BM.IdeCore {
    public interface IMovieBuilder : IDisposable {
        bool Execute();
    }
}
