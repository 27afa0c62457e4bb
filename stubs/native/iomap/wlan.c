/* Stand-in for the handheld's WLAN adapter in the machine's network stack, preloaded with the pty shim.
 * On the device the host name gains the WLAN address once the driver has joined an access point
 * (ConnectWifi counts the addresses of Dns.GetHostEntry(Dns.GetHostName())). Mono answers its own host
 * name from the interface list (ioctl SIOCGIFCONF, then SIOCGIFFLAGS per name), so while the SSID in the
 * device file wifi_ssid (written by the WIFIDll stand-in) is listed in accesspoints.txt (the access
 * points in range, "name,decibels" per line), that list gains "wlan0" with the address WLAN_ADDRESS.
 * Nothing is ever sent to that address. */
#include <net/if.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <sys/ioctl.h>
#include "device.h"

#define WLAN_NAME "wlan0"
#define WLAN_ADDRESS "198.51.100.20"

/* Whether the SSID joined names an access point in range. */
static int joined(void)
{
    char ssid[256], aps[65536];
    int n = dev_read("wifi_ssid", ssid, sizeof ssid - 1), len = dev_read("accesspoints.txt", aps, sizeof aps - 1);
    if (n <= 0 || len <= 0) return 0;
    ssid[n] = 0;
    ssid[strcspn(ssid, "\r\n")] = 0;
    aps[len] = 0;
    for (char *line = strtok(aps, "\r\n"); line; line = strtok(NULL, "\r\n")) {
        char *end = strchr(line, ',');
        if (!end) continue;
        while (*line == ' ') line++;
        while (end > line && end[-1] == ' ') end--;
        if (*ssid && (size_t)(end - line) == strlen(ssid) && !strncmp(line, ssid, strlen(ssid))) return 1;
    }
    return 0;
}

/* SIOCGIFCONF and SIOCGIFFLAGS through real, with the WLAN interface while it has joined. */
int wlan_ioctl(int (*real)(int, unsigned long, ...), int fd, unsigned long request, void *arg)
{
    struct ifconf *conf = arg;
    int room = request == SIOCGIFCONF && conf ? conf->ifc_len : 0;
    int r = real(fd, request, arg);
    if (request == SIOCGIFFLAGS && r != 0 && !strcmp(((struct ifreq *)arg)->ifr_name, WLAN_NAME) && joined()) {
        ((struct ifreq *)arg)->ifr_flags = IFF_UP | IFF_RUNNING | IFF_BROADCAST;
        return 0;
    }
    if (request == SIOCGIFCONF && r == 0 && joined()) {
        if (!conf->ifc_buf) { conf->ifc_len += sizeof(struct ifreq); return r; }
        if (conf->ifc_len + (int)sizeof(struct ifreq) > room) return r;
        struct ifreq *wlan = (struct ifreq *)(conf->ifc_buf + conf->ifc_len);
        memset(wlan, 0, sizeof *wlan);
        strcpy(wlan->ifr_name, WLAN_NAME);
        struct sockaddr_in *in = (struct sockaddr_in *)&wlan->ifr_addr;
        in->sin_family = AF_INET;
        inet_pton(AF_INET, WLAN_ADDRESS, &in->sin_addr);
        conf->ifc_len += sizeof(struct ifreq);
    }
    return r;
}
