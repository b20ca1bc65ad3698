/* Stand-in for the kernel32.dll functions IXLETOR P/Invokes (DALFactory/JLogin.cs,
   DALFactory/MMsLibrary.cs), mapped by <dllmap> in App.config.
   GetPrivateProfileString reads the INI file as Windows does (the version file systemv.dll);
   GetDriveType tells the kind of file system a path lies on. Windows paths ("dir\file") are read
   with '/' and, where the exact case is missing, in any case (as MONO_IOMAP=all does for the
   managed code). */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <mntent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

/* The Linux path of a Windows-style path: '\' read as '/', each missing part matched without case. */
static int unix_path(const char *winpath, char *out, size_t size)
{
    char path[4096];
    if (!winpath || strlen(winpath) >= sizeof path || strlen(winpath) >= size)
        return 0;
    strcpy(path, winpath);
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (access(path, F_OK) == 0) {
        strcpy(out, path);
        return 1;
    }
    strcpy(out, path[0] == '/' ? "/" : "");
    char *save, *part = strtok_r(path, "/", &save);
    while (part) {
        size_t len = strlen(out);
        if (len + strlen(part) + 2 >= size)
            return 0;
        strcat(out, part);
        if (access(out, F_OK) != 0) {
            out[len] = 0;
            DIR *dir = opendir(len ? out : ".");
            struct dirent *e = 0;
            while (dir && (e = readdir(dir)) && strcasecmp(e->d_name, part) != 0)
                ;
            if (e)
                strcat(out, e->d_name);
            if (dir)
                closedir(dir);
            if (!e)
                return 0;
        }
        part = strtok_r(0, "/", &save);
        if (part)
            strcat(out, "/");
    }
    return 1;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = 0;
    return s;
}

static int copy_out(const char *value, char *buf, int size)
{
    if (size <= 0)
        return 0;
    int n = (int)strlen(value);
    if (n > size - 1)
        n = size - 1;
    memcpy(buf, value, n);
    buf[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    char path[4096], line[4096], dflt[4096];
    snprintf(dflt, sizeof dflt, "%s", def ? def : "");
    for (size_t n = strlen(dflt); n && dflt[n - 1] == ' '; n--)   /* Windows drops the default's trailing blanks */
        dflt[n - 1] = 0;
    FILE *f = (section && key && unix_path(file, path, sizeof path)) ? fopen(path, "r") : 0;
    if (!f)
        return copy_out(dflt, buf, size);
    int in_section = 0, n = -1;
    while (n < 0 && fgets(line, sizeof line, f)) {
        char *s = trim(line);
        if (*s == '[') {
            char *end = strchr(s, ']');
            if (end)
                *end = 0;
            in_section = strcasecmp(trim(s + 1), section) == 0;
            continue;
        }
        char *eq = strchr(s, '=');
        if (!in_section || !eq)
            continue;
        *eq = 0;
        if (strcasecmp(trim(s), key) != 0)
            continue;
        char *value = trim(eq + 1);
        size_t len = strlen(value);
        if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
            value[len - 1] = 0;
            value++;
        }
        n = copy_out(value, buf, size);
    }
    fclose(f);
    return n >= 0 ? n : copy_out(dflt, buf, size);
}

enum { DRIVE_UNKNOWN, DRIVE_NO_ROOT_DIR, DRIVE_FIXED = 3, DRIVE_REMOTE, DRIVE_CDROM, DRIVE_RAMDISK };

/* The type of the mounted file system holding the path (the current directory for NULL). */
int GetDriveType(const char *root)
{
    char path[4096], real[4096];
    if (!root ? !getcwd(path, sizeof path) : !unix_path(root, path, sizeof path))
        return DRIVE_NO_ROOT_DIR;
    if (!realpath(path, real))
        return DRIVE_NO_ROOT_DIR;
    FILE *mounts = setmntent("/proc/self/mounts", "r");
    if (!mounts)
        return DRIVE_UNKNOWN;
    char type[64] = "";
    size_t best = 0;
    struct mntent *m;
    while ((m = getmntent(mounts))) {
        size_t len = strlen(m->mnt_dir);
        int under = strncmp(real, m->mnt_dir, len) == 0 && (len == 1 || real[len] == '/' || real[len] == 0);
        if (under && len >= best) {
            best = len;
            snprintf(type, sizeof type, "%s", m->mnt_type);
        }
    }
    endmntent(mounts);
    if (!strcmp(type, "tmpfs") || !strcmp(type, "ramfs"))
        return DRIVE_RAMDISK;
    if (!strncmp(type, "nfs", 3) || !strcmp(type, "cifs") || !strcmp(type, "smb3") || !strcmp(type, "fuse.sshfs"))
        return DRIVE_REMOTE;
    if (!strcmp(type, "iso9660") || !strcmp(type, "udf"))
        return DRIVE_CDROM;
    return *type ? DRIVE_FIXED : DRIVE_UNKNOWN;
}
