/* Stands in for the camera library CameraAPI.dll: Camera_init / Camera_free open and free the camera,
 * Camera_capture takes a picture and saves it as a JPEG file of the given name (device path, \ allowed).
 * Device-folder files:
 *   camera_open       (written) "1" while the camera is open, "0" after it is freed
 *   camera_view.jpg   the picture in front of the camera, a JPEG (absent = the capture fails)
 * Camera_capture returns 0 when the file is written, 1 when the camera is closed, sees nothing or the
 * file cannot be written. */
#include "device.h"

int Camera_init(void)
{
    dev_write_int("camera_open", 1);
    return 0;
}

void Camera_free(void)
{
    dev_write_int("camera_open", 0);
}

int Camera_capture(const char *fileName)
{
    static uint8_t jpg[8 << 20];
    char path[1024];
    if (dev_read_int("camera_open", 0) != 1) return 1;
    int len = dev_read("camera_view.jpg", jpg, sizeof jpg);
    if (len <= 0) return 1;
    snprintf(path, sizeof path, "%s", fileName);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(path, "wb");
    if (!f) return 1;
    fwrite(jpg, 1, (size_t)len, f);
    fclose(f);
    return 0;
}
