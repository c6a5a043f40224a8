/* Stand-in for the asset browser's native DLL (the one that 007's
 * AssetBrowserDLL.cs calls): a plain stand-in that lets the editor run. Handles are distinct non-zero
 * numbers, every handle answers loaded, counts are 0 and drawing draws nothing. */
#include <stdint.h>

static uint32_t next_handle;

void AssetBrowser_Initialize(int32_t window_handle, uint32_t buffer_size) { (void)window_handle; (void)buffer_size; }
void AssetBrowser_Unitialize(void) {}

static uint32_t new_handle(void) { if (++next_handle == 0) next_handle = 1; return next_handle; }
/* The file name is not read. */
uint32_t AssetBrowser_CreateTextureResourceHandle(const char *filename) { (void)filename; return new_handle(); }
uint32_t AssetBrowser_CreateModelResourceHandle(const char *filename, int32_t is_collada) { (void)filename; (void)is_collada; return new_handle(); }
void AssetBrowser_ReleaseTextureResourceHandle(uint32_t handle) { (void)handle; }
void AssetBrowser_ReleaseModelResourceHandle(uint32_t handle) { (void)handle; }

int32_t AssetBrowser_IsLoaded(uint32_t handle) { (void)handle; return 1; }
void AssetBrowser_DrawHandle(uint32_t handle, int32_t window_handle) { (void)handle; (void)window_handle; }
uint32_t AssetBrowser_GetModelVertexCount(uint32_t handle) { (void)handle; return 0; }
uint32_t AssetBrowser_GetModelPolygonCount(uint32_t handle) { (void)handle; return 0; }
