/*
 * 3ds Max 窗体与拖放所用 user32 调用的替身（stand-in），不是 3ds Max，也不是 Windows 的 user32。
 * Mono 把 [DllImport("user32.dll")] 解析为程序旁的 libuser32.so，这里只给出拖放一路调用的
 * FindWindowEx、GetCursorPos、WindowFromPoint、IsChild、PostMessage。
 * 环境变量 MAXSTANDIN_DROPS 指向一个文件时，3ds Max 算作在运行：有一个 "3DSMAX" 窗体，鼠标下的
 * 窗体是它的子窗体；投放给它的 WM_DROPFILES 里的每个文件名以 UTF-8 一行追加到该文件。
 * 未设置或为空时没有 3ds Max 窗体。
 * 编译：gcc -shared -fPIC -o libuser32.so user32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WM_DROPFILES 0x0233

/* 替身里仅有的两个窗体：3ds Max 主窗体与它的视口 */
static void *const max_window = (void *)0x3D5;
static void *const max_viewport = (void *)0x3D6;

typedef struct { int32_t x, y; } POINT;

/* 投放记录文件；为空时 3ds Max 不在运行 */
static const char *drops_file(void)
{
    const char *path = getenv("MAXSTANDIN_DROPS");
    return path != NULL && path[0] != '\0' ? path : NULL;
}

void *FindWindowEx(void *parent, void *child_after, const char *class_name, const char *window_name)
{
    (void)window_name;
    if (drops_file() == NULL || parent != NULL || child_after != NULL
        || class_name == NULL || strcmp(class_name, "3DSMAX") != 0)
        return NULL;
    return max_window;
}

int32_t GetCursorPos(POINT *pt)
{
    pt->x = 0;
    pt->y = 0;
    return 1;
}

void *WindowFromPoint(POINT pt)
{
    (void)pt;
    return drops_file() != NULL ? max_viewport : NULL;
}

int32_t IsChild(void *parent, void *window)
{
    return drops_file() != NULL && parent == max_window && window == max_viewport;
}

/* 把一个 UTF-16LE 文件名以 UTF-8 写出，返回它之后的位置 */
static const uint16_t *put_wide(FILE *out, const uint16_t *s)
{
    for (; *s != 0; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00);
            s++;
        }
        if (c < 0x80) {
            fputc((int)c, out);
        } else if (c < 0x800) {
            fputc(0xC0 | (c >> 6), out);
            fputc(0x80 | (c & 0x3F), out);
        } else if (c < 0x10000) {
            fputc(0xE0 | (c >> 12), out);
            fputc(0x80 | ((c >> 6) & 0x3F), out);
            fputc(0x80 | (c & 0x3F), out);
        } else {
            fputc(0xF0 | (c >> 18), out);
            fputc(0x80 | ((c >> 12) & 0x3F), out);
            fputc(0x80 | ((c >> 6) & 0x3F), out);
            fputc(0x80 | (c & 0x3F), out);
        }
    }
    return s + 1;
}

/* 3ds Max 收下 WM_DROPFILES：读出 DROPFILES 块（pFiles、fWide）里的文件名，记下后如 DragFinish 释放块 */
int32_t PostMessage(void *window, uint32_t msg, void *wparam, void *lparam)
{
    (void)lparam;
    const char *path = drops_file();
    if (path == NULL || window != max_window || msg != WM_DROPFILES || wparam == NULL)
        return 0;
    FILE *out = fopen(path, "a");
    if (out == NULL)
        return 0;
    const unsigned char *block = wparam;
    uint32_t files, wide;
    memcpy(&files, block, 4);
    memcpy(&wide, block + 16, 4);
    if (wide) {
        const uint16_t *name = (const uint16_t *)(block + files);
        while (*name != 0) {
            name = put_wide(out, name);
            fputc('\n', out);
        }
    } else {
        const char *name = (const char *)(block + files);
        while (*name != '\0') {
            fprintf(out, "%s\n", name);
            name += strlen(name) + 1;
        }
    }
    fclose(out);
    free(wparam);
    return 1;
}
